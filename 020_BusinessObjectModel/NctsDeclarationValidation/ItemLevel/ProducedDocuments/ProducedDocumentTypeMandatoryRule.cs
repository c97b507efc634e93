/*
 * Fails with an Error when a produced document has no NctsProducedDocumentCode, as judged by
 * BusinessObjectFunctions.IsBusinessObjectNull. The other produced-document rules pass when the
 * code is missing, so this is the rule that reports it, naming the parent item.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentTypeMandatoryRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ProducedDocumentTypeMandatoryRule"; }
        }

        public ProducedDocumentTypeMandatoryRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDocument> Members

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Any code passes; whether it is "952" matters only to the other produced-document
            // rules.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsProducedDocumentCode))
            {
                return true;
            }

            // The message carries only the item number, so several uncoded documents on one item
            // give identical messages.
            InvalidMessage = string.Format(Properties.Resources.ProducedDocumentTypeMandatoryRuleFormat,
                                           parentItem.ItemNumber);
            return false;
        }

        #endregion
    }
}
