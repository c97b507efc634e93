namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    /// <summary>
    /// The NonSingleUseAccountMustHaveOnePrimaryAddressRule Class.
    /// </summary>
    public class NonSingleUseAccountMustHaveOnePrimaryAddressRule : OnDemandValidationRuleBase<IAccount>
    {
        public override IEnumerable<ValidationType> ValidationTypes { get { yield return ValidationType.Edit;
			yield return ValidationType.Commit;yield return ValidationType.Send;} }

        /// <summary>
        /// Returns the validation level of the rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Returns the validation error message of the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.NonSingleUseAccountMustHaveOnePrimaryAddressRuleMessage;
            }
        }

        /// <summary>
        /// Do NonSingleUseAccountMustHaveOnePrimaryAddressRule Validation.
        /// </summary>
        /// <param name="objectToValidate">account</param>
        /// <param name="context">validation context</param>
        /// <returns>return true if the NonSingleUseAccountMustHaveOnePrimaryAddressRule passes, return false if it fails.</returns>
        public override bool DoValidation(IAccount objectToValidate, IValidationContext context)
        {
            // Rule Doesn't applies if account is single use.
            if (objectToValidate.IsSingleUse)
            {
                return true;
            }

            if (objectToValidate.Addresses != null)
            {
                return objectToValidate.Addresses.Any(x => x.IsPrimaryAddress);
            }

            return false;
        }
    }
}
