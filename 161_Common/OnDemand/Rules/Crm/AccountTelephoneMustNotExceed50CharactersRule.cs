using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    /// <summary>
    /// Ensures the Account Telephone does not exceed 50 characters for the Commit, Edit and Send validation types.
    /// </summary>
    public class AccountTelephoneMustNotExceed50CharactersRule : OnDemandValidationRuleBase<IAccount>
    {
        /// <summary>
        /// The validation types that this rule applies to
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                return new List<ValidationType> { ValidationType.Commit, ValidationType.Edit, ValidationType.Send };
            }
        }

        /// <summary>
        /// The level of validation error if this rule fails
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// The message to return if this rule fails
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.AccountTelephoneMustNotExceed50CharactersRuleErrorMessage; }
        }

        /// <summary>
        /// Do the validation checks for the object.
        /// </summary>
        /// <param name="objectToValidate">The object to run validation against</param>
        /// <param name="context">The validation context, if required</param>
        /// <returns>
        /// Return true/false depending on whether the objectToValidate passes the validation.
        /// </returns>
        public override bool DoValidation(IAccount objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.MainPhone))
            {
                return true;
            }

            var result = objectToValidate.MainPhone.Length <= 50;
            return result;
        }
    }
}
