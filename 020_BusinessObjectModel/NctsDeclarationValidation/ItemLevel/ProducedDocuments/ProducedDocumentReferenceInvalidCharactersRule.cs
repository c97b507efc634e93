/*
 * Applies the same character check as the other-reference rule, but to a produced document's
 * Reference. Null or empty passes, and a match of the restricted-character pattern fails with the
 * parent item's number. The parent item is used only for that number, and the declaration and
 * helper parameters go unused.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.ProducedDocuments
{
    public class ProducedDocumentReferenceInvalidCharactersRule : NctsDeclarationItemChildValidationRuleBase<NctsDocument>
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
                return "ProducedDocumentReferenceInvalidCharactersRule";
            }
        }

        public ProducedDocumentReferenceInvalidCharactersRule(NctsDeclarationItem parentItem, NctsDocument recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsDocument recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.Reference))
            {
                return true;
            }

            // Each bracketed alternative matches one of £, $, ^, _, }, {, @ or ~. The caret is
            // escaped because a bare ^ at the start of a class would negate it. Example: "A_12"
            // matches on the underscore and fails.
            if (!RegexLibrary.TestValid("[£]|[$]|[\\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.Reference))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.ProducedDocumentReferenceInvalidCharactersRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
