/*
 * Holds the rules an object broke during one validation run.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    using System.Collections.Generic;

    public interface IValidationResults
    {
        IList<IValidationResult> BrokenValidationRules { get; set; }
    }
}
