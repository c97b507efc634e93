/*
 * Applies the same check as PreviousDocumentOtherReferenceInvalidCharactersRule to the Reference
 * field. A null or empty Reference passes, and a value for which RegexLibrary.TestValid returns
 * true against the character pattern fails with an Error naming the parent item.
 */
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.PreviousDocuments
{
    public class PreviousDocumentReferenceInvalidCharactersRule : NctsDeclarationItemChildValidationRuleBase<NctsPreviousDocument>
    {
        public override FailedValidationType FailedValidationType
        {
            get { return CYRETIX.Sequoia.Common.Validation.FailedValidationType.Error; }
        }

        public override string InvalidMessage { get; set; }

        public override string RuleName
        {
            get { return "PreviousDocumentReferenceInvalidCharactersRule"; }
        }

        public PreviousDocumentReferenceInvalidCharactersRule(NctsDeclarationItem parentItem, NctsPreviousDocument recordToValidate,
                                           NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(NctsPreviousDocument recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.Reference))
            {
                return true;
            }
            // The pattern is the same as in the OtherInformation rule, listing £, $, ^, _, the two
            // braces, @ and ~. A change to the set has to be made in both rules for the two fields
            // to treat characters alike.
            if (!RegexLibrary.TestValid("[£]|[$]|[\\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.Reference))
            {
                return true;
            }

            InvalidMessage = string.Format(Properties.Resources.PreviousDocumentReferenceInvalidCharactersRuleMessageFormat,
                                           parentItem.ItemNumber);
            return false;
        }
    }
}
