using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.VehicleRegistration
{
    /// <summary>
    /// Rule to ensure the Registration section has all it's mandatory items
    /// </summary>
    public class VehicleRegistrationIsMandatoryRule : OnDemandValidationRuleBase<IVehicleRegistration>
    {
        /// <summary>
        /// The validation types with which rule is associated with.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// The error level associated with the rule
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// The Error Message associated with the rule
        /// </summary>
        public override string ErrorMessage { get { return Properties.Resources.VehicleRegistrationIsMandatoryRuleErrorMessage; } }

        /// <summary>
        /// The rule to validate the object
        /// </summary>
        /// <param name="objectToValidate">The VehicleRegistration that the rule should validate</param>
        /// <param name="context">The validation context that the rule should validate within.</param>
        /// <returns>Returns true if the VehicleRegistration has all the fields it needs to validate</returns>
        public override bool DoValidation(IVehicleRegistration objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Registration);
        }
    }
}
