/*
 * Requires the house air waybill reference to be present and exactly eight characters long,
 * reporting an error otherwise. Execute guards the cast object before ValidateRule checks the
 * reference.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	public class AgentInventoryRuleHouseReferenceIsMandatory : IValidationRule
	{
		public string InvalidMessage
		{
			get { return BusinessObjectStringResources.HouseAirWaybillReferencesBeProvidedInFullInvalidMessage; }
		}
		public int RuleType
		{
			get { return (int) FailedValidationType.Error; }
		}
		public string RuleName
		{
			get { return AgentInventoryRuleConstants.AgentInventoryRuleHouseReferenceIsMandatory; }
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
			// The empty check comes first so Length is never read on null; only the length is
			// tested, so "ABCDEFGH" passes while a seven-character "1234567" fails.
			return !string.IsNullOrEmpty(inventory.AirWaybillHouse) && inventory.AirWaybillHouse.Length == 8;
		}
	}
}
