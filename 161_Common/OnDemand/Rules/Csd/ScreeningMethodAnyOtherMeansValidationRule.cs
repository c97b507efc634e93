using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    /// <summary>
    /// Ensures the screening method "Any Other Means" has some value in the "Other Screening Method" column
    /// </summary>
    public class ScreeningMethodAnyOtherMeansValidationRule : OnDemandValidationRuleBase<IScreeningMethod>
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
                return Resources.ScreeningMethodAnyOtherMeansValidationRuleErrorMessage;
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
        public override bool DoValidation(IScreeningMethod objectToValidate, IValidationContext context)
        {
            if (objectToValidate.ScreeningMethodLookup != null && "AOM".Equals(objectToValidate.ScreeningMethodLookup.Code, StringComparison.InvariantCultureIgnoreCase))
            {
                return !string.IsNullOrEmpty(objectToValidate.OtherScreeningMethod);
            }

            return true;
        }
    }
}
