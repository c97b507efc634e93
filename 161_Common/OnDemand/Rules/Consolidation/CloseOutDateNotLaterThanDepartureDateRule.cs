/*
 * Checks that a consolidation's close-out date falls on or before its departure date, reporting an
 * error-level failure under the Edit, Commit and Send validation types.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class CloseOutDateNotLaterThanDepartureDateRule : OnDemandValidationRuleBase<IConsolidation>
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
                return Resources.CloseOutDateNotLaterThanDepartureDateRuleErrorMessage;
            }
        }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // no check if no close out date or departure date
            if (!objectToValidate.CloseOutDateTime.HasValue || !objectToValidate.DepartureDate.HasValue)
            {
                return true;
            }

            // Only calendar dates are compared, so times of day are ignored: a close-out at 23:00
            // on the 5th against a departure at 08:00 on the 5th passes, while a close-out on the
            // 6th against a departure on the 5th returns false.
            return objectToValidate.CloseOutDateTime.Value.Date <= objectToValidate.DepartureDate.Value.Date;
        }
    }
}
