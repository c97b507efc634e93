using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Crm
{
    /// <summary>
    /// Ensures the Account EORI only contains alphanumeric characters.
    /// </summary>
    public class AccountEoriCanOnlyContainCertainCharactersRule : OnDemandValidationRuleBase<IAccount>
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
            get { return Resources.AccountEoriCanOnlyContainCertainCharactersRuleErrorMessage; }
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
            if (string.IsNullOrEmpty(objectToValidate.Eori))
            {
                return true;
            }

            var regexPattern = @"^[A-Z][A-Z][A-Z0-9]{1,15}$";
            var regexFunction = new RegexFunctions();
            var result = regexFunction.TestValid(regexPattern, objectToValidate.Eori);

            return result;
        }
    }
}
