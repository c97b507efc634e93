/*
 * Validates one header document record at a time for ELP, ECR, ESD, ESP and EFD declarations,
 * accepting its produced document code only when the code exists and is flagged both as export and
 * as header level.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44ExportDocumentCodeIsMandatoryForHeader : DeclarationValidationRuleBase<Document>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ELP, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD }; } }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "DocumentCodeValidForExportHeader"; } }

        protected override bool Execute(Document objectToValidate)
        {
            // The null test runs first, so IsExport and IsHeaderLevel are only read on a code that
            // is present.
            if (!objectToValidate.DocumentCode.IsBusinessObjectNull() && objectToValidate.DocumentCode.IsExport && objectToValidate.DocumentCode.IsHeaderLevel)
                return true;

            // The message names the code through its string form when there is one, and falls back
            // to generic wording when the code is missing.
            InvalidMessage = objectToValidate.DocumentCode.IsBusinessObjectNull()
                                 ? "Produced Document/Certificate [44] code is not recognised."
                                 : string.Format("{0} Produced Document/Certificate [44] code is not recognised.", objectToValidate.DocumentCode);
            return false;
        }
    }
}
