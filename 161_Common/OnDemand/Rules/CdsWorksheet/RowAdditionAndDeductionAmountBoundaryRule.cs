/*
 * Fails a CDS worksheet row when any of its addition or deduction amounts falls outside the range
 * from zero to 9999999999999999. The error message names that row by its line number.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates the Additions and Deductions Amount boundaries.
    /// </summary>
    public class RowAdditionAndDeductionAmountBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
    {
        /// <summary>
        /// DoValidation sets this and ErrorMessage reads it, so the message names the row validated
        /// last. It stays zero before the first call.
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
                return string.Format(Properties.Resources.RowAdditionAndDeductionAmountValidationRuleErrorMessage, m_LineNumber);
            }
        }

        // All Amounts must be between zero and 9999999999999999
        public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
        {
            m_LineNumber = objectToValidate.LineNumber;
            // Any stops at the first amount out of range, and an empty list passes. With amounts 5
            // and -1, Any is true, so the rule fails.
            return !objectToValidate.AdditionsAndDeductions.Any(x => x.Amount < 0 || x.Amount > 9999999999999999);
        }
    }
}
