/*
 * Rejects restricted characters in a special mention's AdditionalInformation, using the same
 * pattern as the produced document rules. Null or empty text passes, and a match fails with the
 * parent item's number. SpecialMentionCode is not examined here.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SpecialMentions
{
    public class SpecialMentionsInvalidCharactersRule: NctsDeclarationItemChildValidationRuleBase<SpecialMention>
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
                return "SpecialMentionsInvalidCharactersRule";
            }
        }

        public SpecialMentionsInvalidCharactersRule(NctsDeclarationItem parentItem, SpecialMention recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SpecialMention recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.AdditionalInformation))
            {
                return true;
            }

            // The pattern is a set of single-character alternatives (£, $, ^, _, }, {, @, ~), so
            // one occurrence anywhere in the text is enough for a match. Example: "see note ~2"
            // matches on the tilde and fails.
            if (!RegexLibrary.TestValid("[£]|[$]|[\\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.AdditionalInformation))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SpecialMentionsInvalidCharactersRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
