/*
 * Validates each previous document record rather than the item: the record's class and type must
 * both be set. A failure is an error whose message reads the item number through the document's
 * DeclarationItem link.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box40PreviousDocumentIsInvalid : DeclarationValidationRuleBase<PreviousDocument>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ISD,DeclarationTypeConstants.IFD,DeclarationTypeConstants.ISW, //Import
                               DeclarationTypeConstants.SFD, DeclarationTypeConstants.IFW, //Simplified Frontier Declaration
							   DeclarationTypeConstants.ICR, //Imprt Consolidation
							   DeclarationTypeConstants.ESD,DeclarationTypeConstants.ELP,DeclarationTypeConstants.ECR,DeclarationTypeConstants.EFD,DeclarationTypeConstants.ESP //Export
						   };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ValidPreviousDocumentItems"; }
        }

        protected override bool Execute(PreviousDocument objectToValidate)
        {
            // Both values must be non-empty according to IsBusinessObjectNull. A document with a
            // class but no type fails, and so does one with a type but no class.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PreviousDocumentClass) && !BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PreviousDocumentType))
            {
                return true;
            }

            // The item number is read through DeclarationItem, so the document must be attached to
            // an item when this runs.
            InvalidMessage = string.Format("Item {0}: Previous Documents [40] Class and Type is required.", objectToValidate.DeclarationItem.ItemNumber);
            return false;
        }
    }
}
