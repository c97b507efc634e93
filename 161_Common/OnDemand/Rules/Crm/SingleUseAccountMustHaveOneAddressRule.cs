namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    /// <summary>
    /// The Single Use Account Must Have One Address Rule Class.
    /// </summary>
    public class SingleUseAccountMustHaveOneAddressRule : OnDemandValidationRuleBase<IAccount>
    {
        public override IEnumerable<ValidationType> ValidationTypes { get { yield return ValidationType.Edit;
			yield return ValidationType.Commit;yield return ValidationType.Send;} }

        /// <summary>
        /// Returns the validation level of the rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Returns the validation error message of the rule.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Properties.Resources.SingleUseAccountMustHaveOneAddressRuleRule; }
        }

        /// <summary>
        /// Do Single Use Account Must Have One Address Rule Validation.
        /// </summary>
        /// <param name="objectToValidate">account</param>
        /// <param name="context">validation context</param>
        /// <returns>return true if the rule passes or not applies, return false if it fails.</returns>
        public override bool DoValidation(IAccount objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.IsSingleUse)
            {
                // Rule does not apply if account is not single use
                return true;
            }

            return objectToValidate.Addresses != null && objectToValidate.Addresses.Count == 1;
        }
    }
}
