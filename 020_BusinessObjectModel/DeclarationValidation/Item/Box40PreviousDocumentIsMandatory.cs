/*
 * Requires at least one previous document on each item for the listed declaration types. The type
 * list is the same as the package rule's.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box40PreviousDocumentIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
						   {
							   DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.ICR, //Import
							   DeclarationTypeConstants.IFW,DeclarationTypeConstants.SFD,DeclarationTypeConstants.ISW,DeclarationTypeConstants.ECR, //Export
							   DeclarationTypeConstants.ELP,DeclarationTypeConstants.ESD,DeclarationTypeConstants.ESP,DeclarationTypeConstants.EFD //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "MandatoryPreviousDocumentMultiItems"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Only the entries are counted here. Whether each entry has a class and type is
            // checked per document by the previous-document class-and-type rule.
            if (objectToValidate.PreviousDocuments.Count > 0)
            {
                return true;
            }

            // The message names the item so the user can find which item lacks documents.
            InvalidMessage = string.Format("Item {0}: Previous Documents [40] are required.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
