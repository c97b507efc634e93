/*
 * Validates each header document record for the same twelve declaration types as the header AI
 * statement code rule, failing a record that has no document code.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    public class Box44HeaderDocumentCodeIsMandatory : DeclarationValidationRuleBase<Document>
    {
        public override string[] ValidationContext { get { return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.IFW, DeclarationTypeConstants.SFD, 
                                                                          DeclarationTypeConstants.ISW, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.FSD, DeclarationTypeConstants.ESD,
                                                                          DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD }; }
        }

        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "HeaderDocumentCode"; } }

        protected override bool Execute(Document objectToValidate)
        {
            // Only presence matters here; the export header document rule separately demands an
            // export, header-level code for five of these types, and since both take a Document,
            // one record can fail either rule.
            if (!objectToValidate.DocumentCode.IsBusinessObjectNull())
                return true;

            InvalidMessage = "Produced Document/Certificates Code [44] is required at Header level for each record.";
            return false;
        }
    }
}
