/*
 * Warns on edit and commit when a row's third previous-document reference is set but does not fit
 * a pattern of 1 to 35 characters drawn from uppercase letters, digits, space and a fixed set of
 * punctuation.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowPreviousDocumentReference3ValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Edit; yield return ValidationType.Commit; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowPreviousDocumentReference3ValidationRuleErrorMessage; }
        }
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // A null or empty reference short-circuits to valid. Examples: "ABC-123/4" passes,
            // "abc" fails because lowercase is not in the class, and any 36-character value fails
            // on length.
            return string.IsNullOrEmpty(objectToValidate.PreviousDocument3Reference) ||
                    RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.PreviousDocument3Reference);
        }
    }
}
