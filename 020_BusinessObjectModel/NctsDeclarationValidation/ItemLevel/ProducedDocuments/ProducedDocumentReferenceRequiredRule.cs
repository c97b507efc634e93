/*
 * Raises an Alert when a produced document whose code is "952" has no Reference. Documents with no
 * produced-document code, or with another code, pass. The message names the parent item.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentReferenceRequiredRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Alert; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "ProducedDocumentReferenceRequiredRule"; }
        }

        public ProducedDocumentReferenceRequiredRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        #region IValidationRule<NctsDocument> Members

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem,
                                          NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsProducedDocumentCode))
            {
                return true;
            }

            // String != is an exact ordinal comparison, so only the code "952" itself goes on.
            if (recordToValidate.NctsProducedDocumentCode.Code != "952")
            {
                return true;
            }

            // Null and empty Reference both fail, while whitespace-only text counts as present.
            if (!string.IsNullOrEmpty(recordToValidate.Reference))
            {
                return true;
            }

            // The message gives only the item number, not which document lacks its reference.
            InvalidMessage = string.Format(Properties.Resources.ProducedDocumentReferenceRequiredRuleMessageFormat,
                                           parentItem.ItemNumber);

            return false;
        }

        #endregion
    }
}
