/*
 * Pairs one hard-coded consolidation type with the only categories allowed for it, raising an
 * error under Edit, Commit and Send otherwise. The logic matches
 * ConsolidationCategoryCompatibleForAirRule; only the ids differ, so a change to one usually needs
 * the same change in the other.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class ConsolidationCategoryCompatibleForOceanRule : OnDemandValidationRuleBase<IConsolidation>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.ConsolidationCategoryCompatibleForOceanConsolidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // A null category or type leaves nothing to compare, so the rule passes;
            // ConsolidationCategoryIsMandatoryRule is the one that fails a missing category.
            if (objectToValidate.ConsolidationCategory == null || objectToValidate.ConsolidationType == null)
            {
                return true;
            }

            // Consolidations of any other type id are not this rule's concern and pass here.
            if (objectToValidate.ConsolidationType.Id != new Guid("7F8F91AF-D14C-4E59-BE70-9E4B00E0E5EA"))
            {
                return true;
            }

            // Passes only when the category id equals one of these two values; any third category
            // with this type returns false.
            return objectToValidate.ConsolidationCategory.Id == new Guid("437C0D09-71E7-4F4C-AE1E-9E4B00E162E9") ||
                   objectToValidate.ConsolidationCategory.Id == new Guid("2032544B-057A-44C2-ABC9-9E4B00E172F1");
        }
    }
}
