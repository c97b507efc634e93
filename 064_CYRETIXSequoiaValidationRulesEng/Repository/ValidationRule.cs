/*
 * Plain data for one rule: its expression text, the property path it concerns, its message and its
 * severity.
 */
using System;

namespace CYRETIX.Sequoia.ValidationRulesEngine.Repository
{
	public class ValidationRule : IValidationRule
	{
		public Guid Identifier { get; set; }

		public string PropertyPath { get; set; }

		public string RuleName { get; set; }

		public string ErrorMessage { get; set; }

		public string Expression { get; set; }

		public ValidationSeverity Severity { get; set; }
	}
}
