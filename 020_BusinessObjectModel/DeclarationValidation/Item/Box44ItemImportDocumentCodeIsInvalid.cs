/*
 * Applies the same three-part test as the AI statement rule, but to produced documents: the code
 * must exist, be an import code and be item-level.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box44ItemImportDocumentCodeIsInvalid : DeclarationValidationRuleBase<Document>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.IFW,DeclarationTypeConstants.SFD,DeclarationTypeConstants.ISW, //Import
							   DeclarationTypeConstants.FSD, //Simplified Frontier declaration
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ItemValidDocumentCode"; }
        }

        protected override bool Execute(Document objectToValidate)
        {
            // The && chain stops at the first false, so a missing DocumentCode fails without its
            // flags being read. For example, IsImport true but IsItemLevel false fails.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.DocumentCode) && objectToValidate.DocumentCode.IsImport && objectToValidate.DocumentCode.IsItemLevel)
            {
                return true;
            }

            // The message uses the parent item's number through DeclarationItem.
            InvalidMessage = string.Format("Item {0}: Document Code [44] you have entered is not recognised.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
