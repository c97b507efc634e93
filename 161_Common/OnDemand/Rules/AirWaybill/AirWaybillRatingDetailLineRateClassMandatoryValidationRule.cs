/*
 * Requires a rating detail line that has pieces or a gross weight to also have a weight class
 * code, and reports an error during edit, commit and send validation.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class AirWaybillRatingDetailLineRateClassMandatoryValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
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

        public override string ErrorMessage { get { return Resources.AirWaybillRateClassIsMandatoryValidationRuleErrorMessage; } }

        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            // A null line passes, and so does a line with empty Pieces and no GrossWeight.
            // Comparing the null-conditional HasValue with true turns a missing line into false
            // rather than an exception.
            if (string.IsNullOrEmpty(objectToValidate?.Pieces) && objectToValidate?.GrossWeight.HasValue != true)
            {
                return true;
            }

            // Only null or empty fails here, so a line with Pieces "3" and WeightClassCode "" is
            // rejected.
            return !string.IsNullOrEmpty(objectToValidate.WeightClassCode);
        }
    }
}
