/*
 * Validates that an ErtsInventory's AirWaybillPrefix is made wholly of digits or wholly of
 * letters. Execute reaches it through the guard call and then the static ValidateRule.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;

    public class AirWaybillPrefixMustBeAllDigitsOrAllAlphaRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.AirWaybillPrefixMustContainAllAlphaOrAllDigitsErrorMessage;
            }
        }

        public int RuleType
        {
            get
            {
                return 40;
            }
        }

        public string RuleName
        {
            get
            {
                return RuleConstants.AirWaybillPrefixMustBeAllDigitsOrAllAlphaRule;
            }
        }

        [Obsolete]
        public string RulePropertyPath
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(
                 objectToValidate as ErtsInventory,
                 RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        /// <summary>
        /// The letter test runs only when the all-digits test fails. "176" and "AB" pass, "1A"
        /// fails both tests, and an empty prefix passes because All is true for an empty sequence.
        /// IsDigit and IsLetter also accept non-ASCII Unicode digits and letters.
        /// </summary>
        private static bool ValidateRule(ErtsInventory inventory)
        {
            if (!inventory.AirWaybillPrefix.All(char.IsDigit))
            {
                return inventory.AirWaybillPrefix.All(char.IsLetter);
            }
            
            return true;
        }
    }
}
