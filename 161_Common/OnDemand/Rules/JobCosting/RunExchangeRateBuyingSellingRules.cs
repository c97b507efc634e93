namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

    /// <summary>
    /// runs all the contained ExchangeRateBuyingSellingRate validation rules
    /// </summary>
    public class RunExchangeRateBuyingSellingRules : OnDemandValidationRuleBase<IExchangeRate>
    {
        #region Public Overrides

        /// <summary>
        /// Gets the ValidationType(s) for which the rule applies
        /// </summary>
        /// <value></value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the ValidationLevel of the validation rule.
        /// </summary>
        /// <value></value>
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
        /// <value>The error message.</value>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The implementation of the validation to perform.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if this is a valid item, otherwise false.</returns>
        public override bool DoValidation(IExchangeRate objectToValidate, IValidationContext context)
        {
            return true;
        }

        #endregion

        #region Validate methods

        /// <summary>
        /// The main entry point for the validation rule.
        /// This method is given the entire object graph and is responsible
        /// for running through the validation process for all the relevant
        /// domain objects within the graph.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The validation context in which we are validating.</param>
        /// <param name="ruleStateBag">A dictionary of state values that cross rule invocations within the validation sweep</param>
        /// <returns>The resultant validation errors encountered or an empty collection.</returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            // get the root item out of the black-box wrapper
            var item = objectToValidate as IExchangeRate;

            // check that the domain object exists
            if (item != null && item.ExchangeRateBuyingSellingRates != null)
            {
                //  iterates through the qualifying ExchangeRateBuyingSellingRates datatypes
                foreach (var detail in item.ExchangeRateBuyingSellingRates)
                {
                    // iterate through all the validation errors from the validation of this particular
                    // ExchangeRateBuyingSellingRate and return it as part of the rule behaviour
                    foreach (var error in detail.Validate(context, ruleStateBag))
                    {
                        yield return error;
                    }
                }
            }
        }
        #endregion
    }
}
