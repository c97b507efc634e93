/*
 * Fails a CDS worksheet row when any document, certificate or authorisation reference has a
 * quantity below zero or above 9999999999999999. The error message names the row's line number,
 * and the check is declared for Commit, Edit and Send.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsWorksheet
{
    /// <summary>
    /// Validates the document certificate reference quantity
    /// </summary>
    public class RowDocumentCertificateQuantityBoundaryRule : OnDemandValidationRuleBase<ICdsWorksheetRow>
    {
        /// <summary>
        /// DoValidation fills this and ErrorMessage reads it, so the message must be fetched after
        /// validating the same row.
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
                return string.Format(Properties.Resources.RowDocumentsCertificatesQuantityValidationRuleErrorMessage, m_LineNumber);
            }
        }

        /// <summary>
        /// Quantity must be between zero and 9999999999999999.
        /// </summary>
        public override bool DoValidation(ICdsWorksheetRow objectToValidate, IValidationContext context)
        {
            m_LineNumber = objectToValidate.LineNumber;
            // Any stops at the first bad quantity, and no references means a pass. Example:
            // quantities 3 and 10000000000000000 fail the row.
            return !objectToValidate.DocumentCertificateAuthorisationReferences.Any(x => x.Quantity < 0 || x.Quantity > 9999999999999999);
        }
    }
}
