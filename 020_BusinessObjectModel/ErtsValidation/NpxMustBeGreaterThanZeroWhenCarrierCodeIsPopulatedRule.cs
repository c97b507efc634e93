/*
 * Checks the expected piece count against the carrier code on an ErtsInventory. Execute checks the
 * argument with Guard.Check, then ValidateRule requires a positive PiecesExpected unless there is
 * no carrier code and no nonzero count. A failure is reported as an Error.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Validation;

    public class NpxMustBeGreaterThanZeroWhenCarrierCodeIsPopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.NpxMustBeGreaterThanZeroRuleInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.NpxMustBeGreaterThanZeroRule; }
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
            // The early pass needs both a null or empty CarrierCode and a PiecesExpected that is
            // null or 0. With no carrier code and a count of -2, the code falls through and fails
            // on the positive-count test below.
            if (string.IsNullOrEmpty(inventory.CarrierCode))
                if (!(inventory.PiecesExpected.HasValue) || (inventory.PiecesExpected.Value == 0))
                    return true;

            // Once a carrier code is present, a null or zero count fails. For example, a populated
            // carrier with PiecesExpected 0 returns false, and with PiecesExpected 2 returns true.
            return inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value > 0;
        }
    }
}
