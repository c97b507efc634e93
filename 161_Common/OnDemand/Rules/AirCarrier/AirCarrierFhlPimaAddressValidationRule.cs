using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirCarrier
{
    /// <summary>
    /// Ensures the FHL pima address of the air carrier is defined as it is required to send the FHL officially.
    /// </summary>
    public class AirCarrierFhlPimaAddressValidationRule : OnDemandValidationRuleBase<IAirCarrier>
    {
        /// <summary>
        /// Gets an <see cref="T:System.Collections.Generic.IEnumerable`1"/> that enumerates
        /// the validation types to which a given validation rule can validate.
        /// </summary>
        /// <value>An <see cref="T:System.Collections.Generic.IEnumerable`1"/> which enumerates the
        /// <see cref="T:System.Type"/> for which a
        /// <see cref="T:CYRETIX.Sequoia.Common.Domain.Validation.OnDemandValidationRuleBase`1"/> can validate.</value>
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
        /// Gets the level of validation
        /// </summary>
        /// <value>
        /// The <see cref="ValidationLevel"/> for the validation rule instance
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the error message
        /// </summary>
        /// <value>
        /// The error message to return if the validation fails
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.AirCarrierFhlPimaAddressValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Does the validation
        /// </summary>
        /// <param name="objectToValidate">object to be validated</param>
        /// <param name="context">validation context</param>
        /// <returns>
        /// is validation successful
        /// </returns>
        public override bool DoValidation(IAirCarrier objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.SendFhl)
            {
                return true;
            }

            return !string.IsNullOrEmpty(objectToValidate.FhlPimaAddress);
        }
    }
}
