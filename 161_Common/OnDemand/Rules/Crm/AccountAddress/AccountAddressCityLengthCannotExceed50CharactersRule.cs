using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm.AccountAddress
{
    /// <summary>
    /// The AccountAddressCityLengthCannotExceed50CharactersRule Class.
    /// </summary>
    public class AccountAddressCityLengthCannotExceed50CharactersRule : OnDemandValidationRuleBase<IAccountAddress>
    {
        /// <summary>
        /// Returns the validation type of the rule.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                return new List<ValidationType> {ValidationType.Commit, ValidationType.Edit, ValidationType.Send};
            }
        }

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
            get { return Resources.AccountAddressCityLengthCannotExceed50CharactersRuleErrorMessage; }
        }

        /// <summary>
        /// Do AccountAddressCityLengthCannotExceed50CharactersRule Validation.
        /// </summary>
        /// <param name="objectToValidate">IAccountAddress</param>
        /// <param name="context">validation context</param>
        /// <returns>return true if the AccountAddressCityLengthCannotExceed50CharactersRule passes, return false if it fails.</returns>
        public override bool DoValidation(IAccountAddress objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.City))
            {
                return true;
            }

            return objectToValidate.City.Length <= 50;
        }
    }
}
