/*
 * Checks that the child records of an agent inventory carry distinct house air waybill references,
 * reporting duplicates at error level. Execute guards the cast object, and ValidateRule compares
 * the number of child records with the number of distinct references.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
	public class AgentInventoryRuleHouseReferenceShouldBeUnique : IValidationRule
	{
		public string InvalidMessage
		{
			get { return BusinessObjectStringResources.HouseAirWaybillReferencesMustBeUniqueInvalidMessage; }
		}
		public int RuleType
		{
			get { return (int) FailedValidationType.Error; }
		}
		public string RuleName
		{
			get { return AgentInventoryRuleConstants.AgentInventoryRuleHouseReferenceShouldBeUnique; }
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
			int numberOfHouseRecords = inventory.AgentInventories.Count;

			// Zero or one child record cannot hold a duplicate, so the LINQ pass is skipped.
			if (numberOfHouseRecords <= 1)
			{
				return true;
			}

			// Distinct uses default string equality, which is case-sensitive and counts two null
			// references as one: references A, A, B give 2 distinct against 3 records and fail.
			return inventory.AgentInventories.Select(houseRecord => houseRecord.AirWaybillHouse).Distinct().Count() == numberOfHouseRecords;
		}
	}
}
