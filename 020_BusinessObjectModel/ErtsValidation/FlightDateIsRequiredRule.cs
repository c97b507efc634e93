/*
 * Validates that an ErtsInventory has a FlightDate. It uses the shared Execute pattern: cast with
 * as, check through Guard.Check, then evaluate the static ValidateRule.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using System;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;

    public class FlightDateIsRequiredRule : IValidationRule
    {
        public string InvalidMessage
        {
            get
            {
                return Properties.Resources.FlightDateIsRequiredRuleInvalidMessage;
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
                return RuleConstants.FlightDateIsRequiredRule;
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

        /// <summary>
        /// Other types reach the guard as null because of the as cast. ValidateRule runs only once
        /// the guard returns.
        /// </summary>
        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<ErtsInventory>(
                 objectToValidate as ErtsInventory,
                 RuleConstants.ObjectToValidateArgumentName);

            return ValidateRule(objectToValidate as ErtsInventory);
        }

        /// <summary>
        /// No condition on PiecesExpected applies here, so any inventory lacking a FlightDate
        /// fails, whatever its piece count.
        /// </summary>
        private static bool ValidateRule(ErtsInventory inventory)
        {
            return inventory.FlightDate != null;
        }
    }
}
