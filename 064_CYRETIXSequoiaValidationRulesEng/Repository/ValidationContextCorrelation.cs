/*
 * Ties a named validation context to the identifiers of the rules that belong to it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	public class ValidationContextCorrelation : IValidationContextCorrelation
	{
		public string ValidationContextName { get; set; }

		public IList<Guid> RuleIdentifiers { get; set; }
	}
}
