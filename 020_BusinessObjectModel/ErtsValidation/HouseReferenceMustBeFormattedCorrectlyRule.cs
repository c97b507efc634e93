/*
 * Error-level rule that requires AirWaybillHouse on an ErtsInventory to match a fixed format, with
 * no exception for status or piece count. Execute passes the argument through Guard.Check as an
 * ErtsInventory before ValidateRule.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    public class HouseReferenceMustBeFormattedCorrectlyRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.HouseReferenceMustBeFormattedCorrectlyInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.HouseReferenceMustBeFormattedCorrectlyRule; }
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
            // The value must be exactly eight characters, each an uppercase letter A–Z or a digit.
            // The pattern is anchored at both ends, so longer values fail too. For example,
            // "AB12CD34" passes, while "ab12cd34" and "AB12CD3" fail.
            return RegexLibrary.TestValid("^[A-Z0-9]{8}$", inventory.AirWaybillHouse);
        }
    }
}
