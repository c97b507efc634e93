using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.BarCodeLabel
{
    /// <summary>
    /// Defines a validation rule ensuring that the number of copies is greater than zero.
    /// </summary>
    public class BarCodeLabelNumberOfCopiesMustBeGreaterThanZeroRule : OnDemandValidationRuleBase<IBarcodeLabel>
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
                return Resources.BarCodeLabelNumberOfCopiesMustBeGreaterThanZeroRuleMessage;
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
        public override bool DoValidation(IBarcodeLabel objectToValidate, IValidationContext context)
        {
            return objectToValidate.NumberOfCopies > 0;
        }
    }
}
