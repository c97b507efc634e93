/*
 * Enforces that a driver detail with an identification type also has a driver id, as an error
 * under Edit, Commit and Send. IdentificationTypeIsMandatoryWhenDriverIdIsSetRule checks the
 * reverse, so together the two rules require both fields or neither.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Driver
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class DriverIdIsMandatoryWhenIdentificationTypeIsSetRule : OnDemandValidationRuleBase<IDriverDetail>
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
                return Resources.DriverIdIsMandatoryWhenIdentificationTypeIsSetRuleErrorMessage;
            }
        }

        public override bool DoValidation(IDriverDetail objectToValidate, IValidationContext context)
        {
            // Reads as "type set implies id set", with null and empty treated alike: a set type
            // with an empty id returns false, and an empty type passes whatever the id holds.
            return !string.IsNullOrEmpty(objectToValidate.DriverId) || string.IsNullOrEmpty(objectToValidate.IdentificationType);
        }
    }
}
