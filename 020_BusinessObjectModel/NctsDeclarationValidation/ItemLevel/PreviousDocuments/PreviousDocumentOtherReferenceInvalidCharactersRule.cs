/*
 * Rejects the OtherInformation text of a previous document when RegexLibrary.TestValid returns
 * true for a fixed character pattern, reporting an Error that names the parent item. A null or
 * empty value passes before the pattern is tried.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentOtherReferenceInvalidCharactersRule : NctsDeclarationItemChildValidationRuleBase<NctsPreviousDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentOtherReferenceInvalidCharactersRule"; }
        }

        public PreviousDocumentOtherReferenceInvalidCharactersRule(NctsDeclarationItem parentItem, NctsPreviousDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsPreviousDocument recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.OtherInformation))
            {
                return true;
            }
            // The pattern is an alternation of single-character classes listing £, $, ^, _, }, {,
            // @ and ~. The caret is escaped inside its class. The rule fails whenever
            // RegexLibrary.TestValid returns true for this pattern against the text.
            if (!RegexLibrary.TestValid("[£]|[$]|[\\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.OtherInformation))
            {
                return true;
            }

            // The message carries only the item number, not which character or which document was
            // found.
            InvalidMessage = string.Format(Properties.Resources.PreviousDocumentOtherReferenceInvalidCharactersRuleMessageFormat,
                                           parentItem.ItemNumber);
            return false;
        }
    }
}
