/*
 * Fails with an Error when a previous document has no NctsPreviousDocumentType, as judged by
 * BusinessObjectFunctions.IsBusinessObjectNull, and names the parent item in the message.
 * PreviousDocumentReferenceRequiredRule uses its shorter message in the same case, so both can
 * report on one document.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentTypeMandatoryRule : NctsDeclarationItemChildValidationRuleBase<NctsPreviousDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentTypeMandatoryRule"; }
        }

        public PreviousDocumentTypeMandatoryRule(NctsDeclarationItem parentItem, NctsPreviousDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsPreviousDocument> Members

        public override bool DoValidation(NctsPreviousDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Any type passes here; which type is set matters only to
            // PreviousDocumentTypeRequiredPsuedoRule.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsPreviousDocumentType))
            {
                return true;
            }

            // The message carries only the item number, not which of the item's documents lacks a
            // type.
            InvalidMessage = string.Format(Properties.Resources.PreviousDocumentTypeMandatoryRuleTypeMandatoryMessageFormat,
                                                                    parentItem.ItemNumber);
            return false;
        }

        #endregion
    }
}
