/*
 * Fails a CDS worksheet row whose GrossMass is set and lies outside the range from zero to
 * 9999999999999999, at error level for Commit, Edit and Send. A null GrossMass passes. The row's
 * line number is kept so the error message can name it.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates GrossMass.
    /// </summary>
    public class RowGrossMassBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
    {
        /// <summary>
        /// Set at the start of DoValidation, before the null check. A passing row with no GrossMass
        /// still updates the line number that ErrorMessage reads.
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
                return string.Format(Properties.Resources.RowGrossMassValidationRuleErrorMessage, m_LineNumber);
            }
        }

        public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
        {
            m_LineNumber = objectToValidate.LineNumber;

            // Example: once a value is present, a GrossMass of -1 or 10000000000000000 fails, and
            // 0 or 9999999999999999 passes.
            if (objectToValidate.GrossMass == null)
            {
                // If GrossMass is empty, this rule does not apply
                return true;
            }

            // GrossMass must be between zero and 9999999999999999.
            return objectToValidate.GrossMass.Value >= 0 && objectToValidate.GrossMass.Value <= 9999999999999999;
        }
    }
}
