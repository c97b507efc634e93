namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class ChargeCodeMandatoryValidFromValidationRule : OnDemandValidationRuleBase<IChargeCode>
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
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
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
                return ValidationLevel.Error;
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
                return Resources.ChargeCodeMandatoryValidFromValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// The implementation of the validation to perform.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>True if this is a valid item, otherwise false.</returns>
        public override bool DoValidation(IChargeCode objectToValidate, IValidationContext context)
        {
            return objectToValidate.ValidFrom != DateTime.MinValue;
        }

        #endregion
    }
}
