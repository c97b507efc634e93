/*
 * Rejects certain characters in a produced document's OtherInformation. A null or empty value
 * passes; otherwise the text is tested against a pattern of single-character alternatives, and the
 * rule fails with the parent item's number when TestValid reports a match. The record is an
 * NctsDocument under an item, so the constructor also takes the parent item. The declaration and
 * helper are not consulted.
 */
using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentOtherReferenceInvalidCharactersRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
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
                return "ProducedDocumentOtherReferenceInvalidCharactersRule";
            }
        }

        public ProducedDocumentOtherReferenceInvalidCharactersRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.OtherInformation))
            {
                return true;
            }

            // The alternatives are £, $, ^, _, }, {, @ and ~, each bracketed so that none acts as
            // a regex operator. Example: "Ref@1" contains @ and fails, while "Ref-1" passes.
            if (!RegexLibrary.TestValid("[£]|[$]|[\\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.OtherInformation))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ProducedDocumentOtherReferenceInvalidCharactersRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
