/*
 * Requires export details on special mentions coded DG0 or DG1. Such a record passes when
 * IsExportFromEc has a value or Country is set, and fails with the parent item's number when both
 * are missing. Records with no code or any other code pass. Combined with the mutual-exclusion
 * rule, a DG0 or DG1 record needs exactly one of the two.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.ItemLevel.SpecialMentions
{
    public class SpecialMentionsExportInformationRequiredRule : NctsDeclarationItemChildValidationRuleBase<SpecialMention>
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
                return "SpecialMentionsExportInformationRequiredRule";
            }
        }

        public SpecialMentionsExportInformationRequiredRule(NctsDeclarationItem parentItem, SpecialMention recordToValidate, NctsValidationHelper nctsValidationHelper)
            : base(parentItem, recordToValidate, nctsValidationHelper)
        {
        }

        public override bool DoValidation(SpecialMention recordToValidate, NctsDeclarationItem parentItem, NctsDeclaration parentDeclaration, NctsValidationHelper nctsValidationHelper)
        {
            if (string.IsNullOrEmpty(recordToValidate.SpecialMentionCode))
            {
                return true;
            }

            // Trimming matches the not-required rule, so both rules classify a padded code such as
            // "DG0 " the same way.
            var specialMention = recordToValidate.SpecialMentionCode.Trim();
            if (specialMention != "DG0" && specialMention != "DG1")
            {
                return true;
            }
          
            // Example: "DG1" with IsExportFromEc false passes, while "DG1" with neither field set
            // fails.
            if (recordToValidate.IsExportFromEc.HasValue || !BusinessObjectFunctions.IsBusinessObjectNull(recordToValidate.Country))
            {
                return true;
            }

            InvalidMessage = string.Format(Resources.SpecialMentionsExportInformationRequiredRuleMessageFormat, parentItem.ItemNumber);
            return false;
        }
    }
}
