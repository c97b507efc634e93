namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    #endregion

    /// <summary>
    /// Validation rule for the ExchangeRate entity
    /// </summary>
    public class ExchangeRateValidFromShouldNotBeGreaterThanValidToValidationRule : OnDemandValidationRuleBase<IExchangeRate>
    {
        #region Properties

        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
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
        /// Gets the validation level.
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.ExchangeRateValidFromShouldNotBeGreaterThanValidToValidationRuleErrorMessage;
            }
        }

        #endregion

        #region Business/Application Methods

        /// <summary>
        /// Validates the specified objectToValidate.
        /// </summary>
        /// <param name="objectToValidate">The objectToValidate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True when there is no valid-to date or valid-from is not later than it.</returns>
        public override bool DoValidation(IExchangeRate objectToValidate, IValidationContext context)
        {
            var validTo = objectToValidate.ValidTo;
            if (!validTo.HasValue)
                return true;

            var validFrom = objectToValidate.ValidFrom;

            return validTo.HasValue && validFrom <= validTo.GetValueOrDefault();
        }

        #endregion
    }
}
