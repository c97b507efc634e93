/*
 * Error-level rule tying the SDC code to PiecesExpected on an ErtsInventory: once either a nonzero
 * piece count or an SDC code is present, the piece count must be positive. Execute passes the
 * argument through Guard.Check as an ErtsInventory before ValidateRule.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    /// <summary>
    /// SDC code should not be populated for records where pieces expected equal zero
    /// </summary>
    public class SdcCodeShouldNotBePopulatedRule : IValidationRule
    {
        public string InvalidMessage
        {
            get { return BusinessObjectStringResources.SdcCodeShouldNotBePopulatedInvalidMessage; }
        }

        public int RuleType
        {
            get { return (int)FailedValidationType.Error; }
        }

        public string RuleName
        {
            get { return RuleConstants.SdcCodeShouldNotBePopulatedRule; }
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
            // && binds tighter than ||, so this branch runs when PiecesExpected is nonzero or an
            // SDC code is set. Otherwise, with null or zero pieces and no code, the record passes.
            if (inventory.PiecesExpected.HasValue && inventory.PiecesExpected.Value != 0 || !inventory.SdcCode.IsNullEntity)
            {
                // Inside the branch, only a positive count passes. For example, 0 pieces with a
                // code set fails, 3 pieces passes, and a null count with a code set fails.
                if (inventory.PiecesExpected.HasValue)
                {
                    return inventory.PiecesExpected.Value > 0;
                }

                return false;
            }

            return true;
        }
    }
}
