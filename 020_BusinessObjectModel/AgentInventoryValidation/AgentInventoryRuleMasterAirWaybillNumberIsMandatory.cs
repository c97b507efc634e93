/*
 * Requires the master air waybill to be given in full: a three-character prefix and an
 * eight-character master number. Execute guards the cast object, then ValidateRule checks the
 * prefix before the master number and returns false at the first bad part.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	public class AgentInventoryRuleMasterAirWaybillNumberIsMandatory : IValidationRule
	{
		public string InvalidMessage
		{
			get { return BusinessObjectStringResources.MasterAirWaybillNumberMustBePopulatedRuleInvalidMessage; }
		}
		public int RuleType
		{
			get { return (int) FailedValidationType.Error; }
		}
		public string RuleName
		{
			get { return AgentInventoryRuleConstants.AgentInventoryRuleMasterAirWaybillNumberIsMandatory; }
		}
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
			// Only lengths are tested, so a prefix "12" fails, while prefix "123" with master
			// "12345678" passes whatever the characters are.
			if (string.IsNullOrEmpty(inventory.AirWaybillPrefix) || inventory.AirWaybillPrefix.Length != 3)
			{
				return false;
			}
			if (string.IsNullOrEmpty(inventory.AirWaybillMaster) || inventory.AirWaybillMaster.Length != 8)
			{
				return false;
			}

			return true;
		}
	}
}
