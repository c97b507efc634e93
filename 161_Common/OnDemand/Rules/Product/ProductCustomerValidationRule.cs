using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Product
{
    /// <summary>
    /// Validation Rule which checks that the product has a customer associated.
    /// </summary>
    public class ProductCustomerValidationRule : OnDemandValidationRuleBase<ICrmProduct>
    {
        /// <summary>
        /// Gets the validation types
        /// </summary>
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
        /// Gets the validation level
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message
        /// </summary>
        public override string ErrorMessage
        {
            get { return Properties.Resources.ProductCustomerValidationRuleErrorMessage; }
        }

        /// <summary>
        /// Performs the validation on the object.
        /// </summary>
        /// <param name="objectToValidate">The object that should be validated.</param>
        /// <param name="context">The IValidationContext that determines the system state during validation - for example, is in edit or interactive mode.</param>
        /// <returns>
        /// True if successfully validated.
        /// </returns>
        public override bool DoValidation(Entities.Crm.ICrmProduct objectToValidate, IValidationContext context)
        {
            return objectToValidate.CustomerId != Guid.Empty;
        }
    }
}
