/*
 * Alert-level rule on the GrossWeight of an ErtsInventory, with a looser bound while the record's
 * status is the AwaitingDeletion row. ValidateRule looks up that row through the record's
 * PersistenceManager, compares it with ErtsInventoryStatus and then tests the weight.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    /// <summary>
    /// GWT must be greater than zero for records where ‘SDC Code’ indicates a split (L, O or W)
    /// </summary>
    public class GwtMustBeAPositiveNumberForSplitsRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.GwtMustBeGreaterThanZeroRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Alert; }
        }

        public string RuleName
        {
            get { return RuleConstants.GwtMustBeAPositiveNumberForSplitsRule; }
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
            var awaitingDeletion = ErtsInventoryStatusDataRow.AwaitingDeletion(inventory.PersistenceManager);

            // While the record awaits deletion, zero is allowed: a weight of 0 passes here but
            // fails below, where the value must be strictly positive.
            if(inventory.ErtsInventoryStatus==awaitingDeletion)
            {
                // A null GrossWeight fails in either branch; only the lower bound differs. For
                // example, 0.5 passes in both branches and -1 fails in both.
                if (inventory.GrossWeight.HasValue)
                {
                    return inventory.GrossWeight.Value >= 0;
                }

                return false;
            }

            if (inventory.GrossWeight.HasValue)
            {
                return inventory.GrossWeight.Value > 0;
            }

            return false;
        }
    }
}
