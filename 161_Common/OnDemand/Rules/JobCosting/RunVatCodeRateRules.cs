namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    #region Using Directives

    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    #endregion

    /// <summary>
    /// Runs the validation rules of the rates of the VatCode entity
    /// </summary>
    public class RunVatCodeRateRules : OnDemandValidationRuleBase<IVatCode>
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
                yield return ValidationType.Commit;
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
                return ValidationLevel.System;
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
                return string.Empty;
            }
        }

        #endregion

        #region Business/Application Methods

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>Always true.</returns>
        public override bool DoValidation(IVatCode objectToValidate, IValidationContext context)
        {
            return true;
        }

        /// <summary>
        /// Validates the specified objectToValidate.
        /// </summary>
        /// <param name="objectToValidate">The objectToValidate.</param>
        /// <param name="context">The context.</param>
        /// <param name="ruleStateBag">The rule state bag.</param>
        /// <returns>
        /// an IEnumerable collection of Validation errors
        /// </returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var vatCode = objectToValidate as IVatCode;

            // if there are no vat code rates found, return
            if (vatCode == null || vatCode.VatCodeRates == null)
                yield break;

            // otherwise run the validation against all its children
            foreach (var vatCodeRate in vatCode.VatCodeRates)
            {
                foreach (var validationError in vatCodeRate.Validate(context, ruleStateBag))
                    yield return validationError;
            }
        }

        #endregion
    }
}
