/*
 * Validates one document at header level. It passes only when DocumentCode exists and is flagged
 * both IsImport and IsHeaderLevel. Any other document fails, with its code text in the message.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44HeaderImportDocumentCodeIsInvalid : DeclarationValidationRuleBase<Document>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ICR }; 
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "HeaderValidDocumentCode"; }
        }

        protected override bool Execute(Document objectToValidate)
        {
            // The null test short-circuits the && chain, so IsImport and IsHeaderLevel are read
            // only on a real code.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DocumentCode) && 
                objectToValidate.DocumentCode.IsImport && objectToValidate.DocumentCode.IsHeaderLevel) 
            {
                return true;
            }

            // A missing code contributes an empty string, leaving just the fixed wording after a
            // leading space.
            InvalidMessage = string.Format("{0} Document Code [44] is not recognised.",
                BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DocumentCode) ? string.Empty : objectToValidate.DocumentCode.Code);
            return false;
        }
    }
}
