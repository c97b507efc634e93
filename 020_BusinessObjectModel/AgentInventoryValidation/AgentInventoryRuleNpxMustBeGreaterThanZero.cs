/*
 * Requires the expected piece count of an agent inventory to be set and greater than zero,
 * reporting an error otherwise. Execute guards the cast object before ValidateRule reads
 * PiecesExpected.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	public class AgentInventoryRuleNpxMustBeGreaterThanZero : IValidationRule
	{
		public string InvalidMessage
		{
			get { return BusinessObjectStringResources.NpxMustBeGreaterThanZeroRuleInvalidMessage; }
		}
		public int RuleType
		{
			get { return (int) FailedValidationType.Error; }
		}
		public string RuleName
		{
			get { return AgentInventoryRuleConstants.AgentInventoryRuleNpxMustBeGreaterThanZero; }
		}
		[System.Obsolete]
		public string RulePropertyPath
		{
			get { throw new System.NotImplementedException(); }
		}

		public bool Execute(object objectToValidate)
		{
			Guard.Check.ArgumentIsValidBusinessObject<AgentInventory>(objectToValidate as AgentInventory, AgentInventoryRuleConstants.ObjectToValidateArgumentName);

			return ValidateRule(objectToValidate as AgentInventory);
		}

		private static bool ValidateRule(AgentInventory inventory)
		{
			if (inventory.PiecesExpected.HasValue)
			{
				return inventory.PiecesExpected.Value > 0;
			}

			// Unlike the flight date rule, a missing value fails here rather than passing; zero
			// also fails, while 1 passes.
			return false;
		}
	}
}
