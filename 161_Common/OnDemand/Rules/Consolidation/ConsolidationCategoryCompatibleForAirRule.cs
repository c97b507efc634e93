/*
 * Limits the categories that may go with one specific consolidation type, failing at error level
 * under Edit, Commit and Send when that type carries a category outside a fixed pair of accepted
 * ids. ConsolidationCategoryCompatibleForOceanRule has the same shape with its own ids.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class ConsolidationCategoryCompatibleForAirRule : OnDemandValidationRuleBase<IConsolidation>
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
                return Resources.ConsolidationCategoryCompatibleForAirConsolidationRuleErrorMessage;
            }
        }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // With no category or no type there is nothing to compare, so the rule passes; a null
            // category is reported separately by ConsolidationCategoryIsMandatoryRule.
            if (objectToValidate.ConsolidationCategory == null || objectToValidate.ConsolidationType == null)
            {
                return true;
            }

            // Any other type id passes unchecked; only this hard-coded type id leads on to the
            // category test.
            if (objectToValidate.ConsolidationType.Id != new Guid("1045B021-1F65-4429-897A-9E4B00E0DD50"))
            {
                return true;
            }

            // Exactly two category ids are accepted for that type, and any other category id
            // returns false.
            return objectToValidate.ConsolidationCategory.Id == new Guid("4E8161C7-B2A6-4819-A8DB-9E4B00E13CDD") ||
                   objectToValidate.ConsolidationCategory.Id == new Guid("ECE39476-4D89-4A98-A838-9E4B00E15030");
        }
    }
}
