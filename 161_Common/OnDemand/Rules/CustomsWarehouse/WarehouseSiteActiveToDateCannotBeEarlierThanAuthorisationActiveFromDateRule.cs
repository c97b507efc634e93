using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    /// <summary>
    /// Defines how to validate the warehouses site's active to date
    /// </summary>
    public class WarehouseSiteActiveToDateCannotBeEarlierThanAuthorisationActiveFromDateRule : OnDemandValidationRuleBase<ISite>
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
        ///           itsefl against sequoia.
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
                return Resources.WarehouseSiteActiveToDateCannotBeEarlierThanAuthorisationActiveFromDateRuleErrorMessage;
            }
        }

        /// <summary>
        /// Validates whether the site's active to date is not earlier than the authorisation's active from date.
        /// </summary>
        /// <param name="objectToValidate">The site to validate.</param>
        /// <param name="context">The context of the validating process.</param>
        /// <returns>Returns true if the validation succeeds; otherwise, false.</returns>
        public override bool DoValidation(ISite objectToValidate, IValidationContext context)
        {
            var authorisation = objectToValidate.Parent as IAuthorisation;

            if ( authorisation == null )
            {
                return true;
            }

            if ( !objectToValidate.ActiveToDate.HasValue )
            {
                return true;
            }

            return GetDateWithoutTimeComponent( objectToValidate.ActiveToDate.Value ) >= GetDateWithoutTimeComponent( authorisation.ActiveFromDate );
        }

        /// <summary>
        /// Gets the date without the time component
        /// </summary>
        /// <param name="date">The date to process.</param>
        /// <returns>Returns a date without the time component.</returns>
        private DateTime GetDateWithoutTimeComponent( DateTime date )
        {
            return new DateTime( date.Year, date.Month, date.Day );
        }

    }
}
