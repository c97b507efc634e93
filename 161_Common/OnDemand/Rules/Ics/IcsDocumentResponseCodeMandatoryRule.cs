/*
 * Fails a document query that has additional information in which any entry lacks a response code,
 * for send, edit and commit. The reference is captured during DoValidation and read later by
 * ErrorMessage, so the message reflects the last query that reached the check.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics
{
    public class IcsDocumentResponseCodeMandatoryRule : OnDemandValidationRuleBase<IIcsDocumentQuery>
    {
        /// <summary>
        /// Keeps its old value when validation returns early for a null query or one with no
        /// entries.
        /// </summary>
        private string m_Reference;

        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return string.Format("Document: {0} - response required", m_Reference); }
        }

        public override bool DoValidation(IIcsDocumentQuery objectToValidate, IValidationContext context)
        {
            if (objectToValidate == null || !objectToValidate.AdditionalInformation.Any())
            {
                return true;
            }

            m_Reference = objectToValidate.Reference;

            // For entries coded "A", "" and "B" the result is false.
            return !objectToValidate.AdditionalInformation.Any(additionalInformation => string.IsNullOrEmpty(additionalInformation.ResponseCode));
        }
    }
}
