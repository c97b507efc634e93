/*
 * Limits the Reference length of produced documents whose code is "952". Such a document fails,
 * with the parent item's number, when its Reference is longer than ten characters. A document with
 * no code, another code, or an empty Reference passes, through a chain of early exits.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentReferenceLengthRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
    {
        public override FailedValidationType FailedValidationType
        {

            get
            {
                return FailedValidationType.Error;
            }

        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get
            {
                return "ProducedDocumentReferenceLengthRule";
            }
        }

        public ProducedDocumentReferenceLengthRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.NctsProducedDocumentCode))
            {
                return true;
            }

            // The comparison is exact, so a code held with padding such as "952 " does not take
            // this path.
            if (recordToValidate.NctsProducedDocumentCode.Code != "952")
            {
                return true;
            }

            if (string.IsNullOrEmpty(recordToValidate.Reference))
            {
                return true;
            }

            // Example: a ten-character Reference passes, and an eleven-character one fails.
            if (recordToValidate.Reference.Length <= 10)
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ProducedDocumentReferenceLengthRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
