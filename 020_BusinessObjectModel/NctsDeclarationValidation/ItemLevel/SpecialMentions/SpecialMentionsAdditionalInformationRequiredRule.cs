/*
 * Rejects an empty special mention. The record passes when either SpecialMentionCode or
 * AdditionalInformation is non-empty, and fails with the parent item's number only when both are
 * null or empty. Neither field's content is checked here; the character and export rules examine
 * it.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SpecialMentions
{
    public class SpecialMentionsAdditionalInformationRequiredRule : NctsDeclarationItemChildValidationRuleBase<SpecialMention>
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
                return "SpecialMentionsAdditionalInformationRequiredRule";
            }
        }

        public SpecialMentionsAdditionalInformationRequiredRule(NctsDeclarationItem parentItem, SpecialMention recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SpecialMention recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Example: an empty code with AdditionalInformation "x" passes, and code "DG0" with no
            // text passes. Both empty reaches the else branch.
            if (!string.IsNullOrEmpty(recordToValidate.SpecialMentionCode) || !string.IsNullOrEmpty(recordToValidate.AdditionalInformation))
            {
                return true;
            }
            else
            {
                InvalidMessage = string.Format(Resources.SpecialMentionsAdditionalInformationRequiredRuleMessageFormat, parentItem.ItemNumber);
                return false;
            }
        }
    }
}
