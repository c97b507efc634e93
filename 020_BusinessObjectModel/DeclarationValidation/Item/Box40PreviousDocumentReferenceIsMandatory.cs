/*
 * Runs once for each previous document of an item in the listed declaration types. It fails when
 * the document's reference is null or empty, and names both the parent item and the document class
 * in the message.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    using CYRETIX.Sequoia.Common.Validation;

    public class Box40PreviousDocumentReferenceIsMandatory : DeclarationValidationRuleBase<PreviousDocument>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.ESD,
                               DeclarationTypeConstants.ECR,
                               DeclarationTypeConstants.ELP,
                               DeclarationTypeConstants.EFD,
                               DeclarationTypeConstants.ESP
                           };
            }
        }
        public override FailedValidationType RuleType { get { return FailedValidationType.Error; } }

        public override string RuleName { get { return "PreviousDocumentReferenceMandatory"; } }

        protected override bool Execute(PreviousDocument objectToValidate)
        {
            // A reference made only of spaces is not empty, so it passes.
            if (!string.IsNullOrEmpty(objectToValidate.Reference))
            {
                return true;
            }
            // The message reaches through the document to its DeclarationItem and
            // PreviousDocumentClass, so both are dereferenced only when the reference is missing.
            InvalidMessage = string.Format("Item {0}: Previous Document {1}: Previous Document Reference [40] is required.",
                    objectToValidate.DeclarationItem.ItemNumber,
                    objectToValidate.PreviousDocumentClass.Code);
            return false;
        }
    }
}
