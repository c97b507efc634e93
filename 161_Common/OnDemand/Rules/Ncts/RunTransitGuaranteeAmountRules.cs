namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ncts
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

    /// <summary>
    ///  when we run guarantee rules , runs all the guarantee amount rules
    /// </summary>
    public class RunTransitGuaranteeAmountRules : OnDemandValidationRuleBase<ITransitGuarantee>
    {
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
        /// Validates the amount.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>True or False</returns>
        public override bool DoValidation(ITransitGuarantee objectToValidate, IValidationContext context)
        {
            return true;
        }

        /// <summary>
        /// Validates the specified object to validate.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <param name="ruleStateBag">The rule state bag.</param>
        /// <returns>
        /// An <see cref="T:System.Collections.Generic.IEnumerable`1"/> of validation errors.
        /// </returns>
        public override IEnumerable<IValidationError> Validate(
            object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            var transitGuarantee = objectToValidate as ITransitGuarantee;
           if (transitGuarantee == null || transitGuarantee.Amounts == null)
           {
               yield break;
           }

            foreach (var amount in transitGuarantee.Amounts)
            {
                foreach (var validationError in amount.Validate(context, ruleStateBag))
                {
                    yield return validationError;
                }
            }
        }
    }
}
