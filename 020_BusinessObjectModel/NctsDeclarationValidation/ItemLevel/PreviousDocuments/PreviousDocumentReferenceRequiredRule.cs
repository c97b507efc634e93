/*
 * Raises an Alert when a previous document has no Reference. Passing depends only on Reference
 * being non-empty. The document type only shapes the message, which names the parent item and,
 * when a type is set, the type's code.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentReferenceRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsPreviousDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentReferenceRequiredRule"; }
        }

        public PreviousDocumentReferenceRequiredRule(NctsDeclarationItem parentItem, NctsPreviousDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPreviousDocument> Members

        public override bool DoValidation(NctsPreviousDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Null and empty Reference both fail; whitespace-only text counts as present.
            if (!string.IsNullOrEmpty(recordToValidate.Reference))
            {
                return true;
            }
            // There are two resource formats: one with only the item number when
            // NctsPreviousDocumentType is missing, and one that adds the type's Code when it is
            // present. For example, item 2 with a typed document gets both values. The type is
            // checked before its Code is read.
            InvalidMessage = BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsPreviousDocumentType)
                                 ? string.Format(Properties.Resources.PreviousDocumentReferenceRequiredRuleMessagrFormat, parentItem.ItemNumber)
                                 : string.Format(Properties.Resources.PreviousDocumentReferenceRequiredRuleWithDocumentTypeMessageFormat, parentItem.ItemNumber, recordToValidate.NctsPreviousDocumentType.Code);
            return false;
        }

        #endregion
    }
}
