/*
 * Checks the piece count on the first line of a rating detail during edit and commit. When a count
 * is present it must be one to four digits. Otherwise the rule passes, and a failure is an error.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillFirstRatingLineNumberOfPackagesShouldBeNumericIfSpecifiedValidationRule : OnDemandValidationRuleBase<IRatingDetail>
    {

        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillFirstRatingLineNumberOfPackagesShouldBeNumericIfSpecifiedValidationRuleMessage; }
        }

        public override bool DoValidation(IRatingDetail objectToValidate, IValidationContext context)
        {
            // A missing detail, a missing first line or a blank piece count is treated as valid,
            // so only a value that is actually there gets judged.
            if (objectToValidate == null || objectToValidate.RatingDetail1 == null || string.IsNullOrEmpty(objectToValidate.RatingDetail1.Pieces))
            {
                return true;
            }

            // One to four digits allows 0 through 9999, leading zeros included, so "0012" passes
            // while "12345", "1.5" and "-3" fail.
            return RegexLibrary.TestValid("^\\d{1,4}$", objectToValidate.RatingDetail1.Pieces);
        }
    }
}
