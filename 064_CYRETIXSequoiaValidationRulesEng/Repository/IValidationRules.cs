/*
 * Bundles a set of rules with the context correlations that group them by identifier.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	using System.Collections.Generic;

	public interface IValidationRules
    {
        IList<IValidationContextCorrelation> ValidationContexts { get; set; }

        IList<IValidationRule> Rules { get; set; }
    }
}
