/*
 * Flags a worksheet row's document reference with a warning when it is set but does not fit a
 * restricted text pattern. A null or empty reference always passes, and the check runs for the
 * Edit and Commit validation types.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    public class WorksheetRowDocumentReferenceValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {

            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowDocumentReferenceValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // Only upper-case letters, digits, space and the listed punctuation are allowed, 1 to
            // 35 characters, so "ABC-12/7" passes while "abc" fails on case.
            return string.IsNullOrEmpty(objectToValidate.DocumentReference) ||
                   CYRETIX.Sequoia.Common.RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,35}$", objectToValidate.DocumentReference);
        }
    }
}
