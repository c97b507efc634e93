using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill.Fwb
{
    /// <summary>
    /// A rule to check FWB address Country is not empty
    /// </summary>
    public class FwbAddressCountryMandatoryValidationRule : OnDemandValidationRuleBase<IFwbAddress>
    {
        /// <summary>
        /// Types of validation the rule applies for.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Send; }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message for the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.FwbAddressCountryMandatoryValidationRuleMessage; }
        }

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// The flag that indicates whether the validation has passed.
        /// </returns>
        public override bool DoValidation(IFwbAddress objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Country);
        }
    }
}
