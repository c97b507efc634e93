/*
 * Checks the eight-character master air waybill number of an ERTS inventory that is awaiting
 * creation. The eighth character must equal the first seven characters, read as a number, modulo
 * 7. A null master passes, and so does a master whose first seven characters are not a number.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence;
using System;
using System.Globalization;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    public class WaybillCheckSumRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.ErtsWaybillCheckSumRuleInvalidMessage; }
        }

        public int RuleType
        {
            // ErtsValidationController filters on this value and casts it to FailedValidationType
            // for the failures this rule reports.
            get { return 30; }
        }

        public string RuleName
        {
            get { return RuleConstants.ErtsMasterNumberChecksumTest; }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get { throw new NotImplementedException(); }
        }

        public bool Execute(object objectToValidate)
        {
            //Pre Conditons
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(objectToValidate as ErtsInventory, RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        private static bool ValidateRule(ErtsInventory inventory)
        {
            if (inventory.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(inventory.PersistenceManager))
                return true;

            return ValidateMasterNumber(inventory.AirWaybillMaster);
        }

        /// <summary>
        /// Public and static, so the check can run on a bare string without an inventory record.
        /// </summary>
        public static bool ValidateMasterNumber(string master)
        {
            if (master == null || master.Length != 8) //A master that is the wrong length will be validated elsewhere
                return true;
            try
            {
                int firstSevenDigits = Convert.ToInt32(master.Substring(0, 7));
                // For "12345675", 1234567 % 7 is 5, which matches the eighth character '5', so the
                // number passes. Because the remainder never exceeds 6, an eighth character of 7,
                // 8, 9 or a non-digit always fails.
                int remainder = firstSevenDigits % 7;
                char eigthDigit = master[7];
                return eigthDigit.ToString(CultureInfo.InvariantCulture) == remainder.ToString(CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return true;
            }
        }
    }
}
