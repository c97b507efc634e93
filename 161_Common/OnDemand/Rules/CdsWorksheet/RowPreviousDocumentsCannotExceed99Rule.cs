/*
 * Limits the previous documents on a CDS worksheet row to 99. A row over the limit fails at error
 * level for Commit, Edit and Send, with its line number in the message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates the Previous Documents maximum count.
    /// </summary>
    public class RowPreviousDocumentsCannotExceed99Rule : OnDemandValidationRuleBase<ICdsWorksheetRow>
    {
        /// <summary>
        /// Holds the row line number from the latest DoValidation call, so ErrorMessage must follow
        /// validation of the same row.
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
                return string.Format(Properties.Resources.RowPreviousDocumentsCannotExceed99RuleErrorMessage, m_LineNumber);
            }
        }

        public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
        {
            m_LineNumber = objectToValidate.LineNumber;

            // 99 previous documents pass and 100 fail.
            return objectToValidate.PreviousDocuments.Count <= 99;
        }
    }
}
