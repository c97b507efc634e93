/*
 * Forbids a special mention from carrying both export details. It fails, with the parent item's
 * number, when IsExportFromEc has a value and Country is non-null at the same time. The special
 * mention code is not consulted, so the check applies to every record.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SpecialMentions
{
    public class SpecialMentionsExportInformationMutuallyExclusiveRule : NctsDeclarationItemChildValidationRuleBase<SpecialMention>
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
                return "SpecialMentionsExportInformationMutuallyExclusiveRule";
            }
        }

        public SpecialMentionsExportInformationMutuallyExclusiveRule(NctsDeclarationItem parentItem, SpecialMention recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SpecialMention recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            // Either field being absent is enough to pass. Example: IsExportFromEc true with a
            // Country set fails. IsExportFromEc false also counts as present, since HasValue is
            // true for false.
            if(!recordToValidate.IsExportFromEc.HasValue || BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.Country))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SpecialMentionsExportInformationMutuallyExclusiveRuleMessageFormat,parentItem.ItemNumber);
            return false;
        }
    }
}
