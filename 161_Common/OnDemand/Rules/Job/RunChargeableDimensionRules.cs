namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Job
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;

    /// <summary>
    /// Runs the validation rules of each chargeable dimension of a chargeable volume
    /// </summary>
    public class RunChargeableDimensionRules : OnDemandValidationRuleBase<IChargeableVolume>
    {
        #region Implementation of IValidationRule

        /// <summary>
        /// Gets the validation types.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.System;
            }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The do validation.
        /// </summary>
        /// <param name="objectToValidate">
        /// The object to validate.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <returns>
        /// The do validation.
        /// </returns>
        public override bool DoValidation(IChargeableVolume objectToValidate, IValidationContext context)
        {
            return true;
        }

        /// <summary>
        /// The validate.
        /// </summary>
        /// <param name="objectToValidate">
        /// The object to validate.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="ruleStateBag">
        /// The rule state bag.
        /// </param>
        /// <returns>
        /// The validation errors of the chargeable dimensions.
        /// </returns>
        public override IEnumerable<IValidationError> Validate(
            object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var chargeableVolume = objectToValidate as IChargeableVolume;

            if (chargeableVolume == null || chargeableVolume.Dimensions == null || !chargeableVolume.Dimensions.Any())
            {
                yield break;
            }

            var dimensionIndex = 1;
            foreach (var chargeableDimension in chargeableVolume.Dimensions)
            {
                // Validate the dimension and sanitise the error message.
                foreach (var validationError in chargeableDimension.Validate(context, ruleStateBag))
                {
                    yield return this.SanitizeErrorMessage(dimensionIndex, validationError);
                }

                dimensionIndex++;
            }
        }

        private IValidationError SanitizeErrorMessage(int chargeableDimensionIndex, IValidationError error)
        {
            // Provide the index of the chargeable dimension in the error message
            var sanitizedErrorMessage = string.Format("Chargeable Dimension {0}: {1}", chargeableDimensionIndex, error.ErrorMessage);

            return new ValidationError(error.ErrorType, sanitizedErrorMessage, error.RuleName);
        }

        #endregion
    }
}
