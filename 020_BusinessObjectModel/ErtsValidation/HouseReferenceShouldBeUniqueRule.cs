/*
 * Error-level rule that fails an ErtsInventory when two or more of its child inventories share the
 * same AirWaybillHouse. Execute passes the argument through Guard.Check as an ErtsInventory before
 * ValidateRule.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    /// <summary>
    /// House-Air Waybill Numbers must be unique within ERTS record
    /// </summary>
    public class HouseReferenceShouldBeUniqueRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.HouseAirWaybillReferencesMustBeUniqueInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.HouseReferenceShouldBeUniqueRule; }
        }

        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory,
                                                                     RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            var count = inventory.ChildErtsInventories.Count;

            // With zero or one child there can be no duplicate, so the LINQ query is skipped.
            if (count <= 1)
            {
                return true;
            }

            // Compares the number of distinct references with the number of children. For example,
            // references A, B, A give 2 distinct values against 3 children, so the result is
            // false. Distinct uses default string equality, so "a1" and "A1" count as different.
            return inventory.ChildErtsInventories.Select(houseRecord => houseRecord.AirWaybillHouse).Distinct().Count() == count;
        }
    }
}
