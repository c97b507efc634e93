/*
 * Flags an ErtsInventory whose gross weight is missing or not positive. The result is an Alert
 * rather than an Error, and unlike the required-weight rule it ignores PiecesExpected.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class GwtMustBeGreaterThanZeroRule : IValidationRule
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
            get { return RuleConstants.GwtMustBeGreaterThanZeroRule; }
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
            // A null weight fails, and so does a weight of 0 or below. Any value above zero
            // passes.
            return inventory.GrossWeight.HasValue && inventory.GrossWeight.Value > 0;
        }
    }
}
