/*
 * Fails a CDS worksheet row whose Quantity is set and lies outside the range from zero to
 * 9999999999999999, at error level during Commit, Edit and Send. A null Quantity passes. The row's
 * line number is stored for the error message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates the Quantity boundaries.
    /// </summary>
    public class RowQuantityBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
    {
        /// <summary>
        /// DoValidation sets this and ErrorMessage reads it, so the message names the row validated
        /// last.
        /// </summary>
        private int m_LineNumber;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return string.Format(Properties.Resources.RowQuantityValidationRuleErrorMessage, m_LineNumber);
            }
        }

        public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
        {
            // Captured before the null check, so a row with no Quantity still updates the line
            // number.
            m_LineNumber = objectToValidate.LineNumber;

            // Example: once a value is present, a Quantity of -1 fails, 0 passes, and
            // 10000000000000000 fails.
            if (objectToValidate.Quantity == null)
            {
                // If Quantity is empty, this rule does not apply
                return true;
            }

            // Quantity must be between zero and 9999999999999999.
            return objectToValidate.Quantity.Value >= 0 && objectToValidate.Quantity.Value <= 9999999999999999;
        }
    }
}
