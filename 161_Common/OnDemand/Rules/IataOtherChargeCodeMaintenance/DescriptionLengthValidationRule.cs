namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.IataOtherChargeCodeMaintenance
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Validation rule used to determine whether the IATA Other Charge code maintenance's description is not longer than 20 characters.
    /// </summary>
    public class DescriptionLengthValidationRule : OnDemandValidationRuleBase<IIataOtherChargeCodeMaintenance>
    {
        #region IValidationRule Members

        /// <summary>
        /// Gets the validation types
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
        /// Gets the validation level
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.DescriptionLengthValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Validates the specified IATA Other Charge code maintenance.
        /// </summary>
        /// <param name="objectToValidate">The IATA Other Charge code maintenance to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// true if the IATA Other Charge code maintenance is valid, false otherwise.
        /// </returns>
        public override bool DoValidation(IIataOtherChargeCodeMaintenance objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.Description))
            {
                return true;
            }

            return objectToValidate.Description.Length <= 20;
        }

        #endregion
    }
}
