/*
 * Holds two settable lists: the validation context correlations and the validation rules.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	public class ValidationRules : IValidationRules
	{
		public IList<IValidationContextCorrelation> ValidationContexts
		{
			get;
			set;
		}

		public IList<IValidationRule> Rules
		{
			get;
			set;
		}
	}
}
