/*
 * Reports an error during edit, commit and send when the goods location text of a CDS goods
 * location is null or empty.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CdsGoodsLocation
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class GoodsLocationIsMandatoryValidationRule : OnDemandValidationRuleBase<ICdsGoodsLocation>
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

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage { get { return Resources.GdsGoodsLocationGoodsLocationIsMandatoryRuleErrorMessage; } }

        public override bool DoValidation(ICdsGoodsLocation objectToValidate, IValidationContext context)
        {
            // The text is not trimmed or format-checked, so any non-empty value, even a single
            // space, satisfies the rule.
            return !string.IsNullOrEmpty(objectToValidate.GoodsLocation);
        }
    }
}
