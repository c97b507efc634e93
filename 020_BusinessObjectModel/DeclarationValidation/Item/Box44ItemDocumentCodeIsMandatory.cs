/*
 * Runs once per produced document record on an item and requires a document code, for the import
 * and export types in the context. The error message reaches the item number through the record's
 * DeclarationItem.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44ItemDocumentCodeIsMandatory : DeclarationValidationRuleBase<Document>
    {
        public override string[] ValidationContext
        {
            get
            {
                // ECR is in this list but ICR is not.
                return new[]
                           {
                               DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.FSD,//Import
							   DeclarationTypeConstants.IFW,DeclarationTypeConstants.SFD,DeclarationTypeConstants.ISW, //Import
							   DeclarationTypeConstants.ECR,DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESD,DeclarationTypeConstants.ESP,DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ItemDocumentCode"; }
        }

        protected override bool Execute(Document objectToValidate)
        {
            // A document record with no code object, as judged by IsBusinessObjectNull, fails.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DocumentCode))
            {
                return true;
            }

            InvalidMessage = string.Format("Item {0}: Produced Document/Certificate Code [44] is required for each record at item level.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
