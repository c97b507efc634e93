using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	/// <summary>
	/// Provides validation to ensure that a nominated agent is specified for a pre-arrival.
	/// </summary>
	public class AgentInventoryRuleNominatedAgentIsRequired : IValidationRule
	{
		public string InvalidMessage
		{
			get { return BusinessObjectStringResources.NominatedAgentIsRequiredRuleInvalidMessage; }
		}
		public int RuleType
		{
			get { return (int) FailedValidationType.Error; }
		}
		public string RuleName
		{
			get { return AgentInventoryRuleConstants.AgentInventoryRuleNominatedAgentIsRequired; }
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

		/// <summary>
		/// Validates a given <see cref="AgentInventory"/> search result record for the nominated agent rule.
		/// </summary>
		/// <param name="inventory">The <see cref="AgentInventory"/> object to validate.</param>
		/// <returns>True if <paramref name="inventory"/> passes the validation rule. False if it does not.</returns>
		private static bool ValidateRule(AgentInventory inventory)
		{
			return !inventory.Agent.IsNullEntity;
		}
	}
}
