namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    /// <summary>
    /// The Crm Account Must Have Short Code If Not Single Use Rule Class 
    /// Account must have short code if no single use.
    /// </summary>
    public class CrmAccountMustHaveShortCodeIfNotSingleUseRule : OnDemandValidationRuleBase<IAccount>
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
            get { return Properties.Resources.CrmAccountMustHaveShortCodeIfNotSingleUseRuleMessage; }
        }

        /// <summary>
        /// Do CRM Account Must Have Short Code If Not Single Use Rule Validation.
        /// </summary>
        /// <param name="objectToValidate">account</param>
        /// <param name="context">validation context</param>
        /// <returns>true if must have short code or not single use; otherwise, false</returns>
        public override bool DoValidation(IAccount objectToValidate, IValidationContext context)
        {
            if (objectToValidate.IsSingleUse)
            {
                return true;
            }

            return !string.IsNullOrEmpty(objectToValidate.ShortCode);
        }
    }
}
