using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    /// <summary>
    /// Defines how to validate the WarehouseAuthorisationWarehouseAuthorisationSite AllowCommonStorage attribute in a Authorisation
    /// </summary>
    public class WarehouseSiteAllowCommonStorageValidationRule : OnDemandValidationRuleBase<ISite>
    {
        /// <summary>
        /// Gets the type of validations that a rule can validate.  The sequoia has 3 types
        /// of validations.   
        /// 
        ///    Edit - Only the immediate node and itself should be validated and continuously.
        ///    
        ///    Commit - only the immediate node and its children should be validated when something
        ///             is saved onto the datasource.
        /// 
        ///    Send - This should run all validation the entity requires to validate
        ///           itself against sequoia.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;    // Run in all validation process
                yield return ValidationType.Commit;  // Run when a commit is performed
                yield return ValidationType.Send;    // Should run all validation process in this validation type such as required, flag rules and etc.
            }
        }

        /// <summary>
        /// Indicates whether the result of applying the validation rule is an error or a warning.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error; ;
            }
        }

        /// <summary>
        /// Gets a error message to return when the validation process fails.
        /// The error message should be retrieve from the resource files.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.WarehouseSiteAllowCommonStorageValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Validates whether the site allows Common Storage. 
        /// Common Storage can only be Allowed if the Authorisation also allow Common Storage.
        /// </summary>
        /// <param name="objectToValidate">The site to validate.</param>
        /// <param name="context">The context of the validating process.</param>
        /// <returns>Returns true if the validation succeeds; otherwise, false.</returns>
        public override bool DoValidation(ISite objectToValidate, IValidationContext context)
        {
            if ( !objectToValidate.AllowCommonStorage )
            {
                return true;
            }
            var authorisation = objectToValidate.Parent as IAuthorisation;
            if ( authorisation == null || !authorisation.AllowCommonStorage )
            {
                return false;
            }
            return true;
        }
    }
}
