using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    /// <summary>
    /// Implements a validation rule for the CSD screening methods.  From the
    /// customer's perspective, there could be any number of screening methods.
    /// However, there are some derived properties that need to come from the
    /// child objects themselves, which require separate validation rules.
    ///
    /// This class merely pulls all of the results of the innards out to the
    /// main consignment security declaration validation result.
    /// </summary>
    public class ScreeningMethodsPseudoRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
    {
        /// <summary>
        /// Gets an <see cref="T:System.Collections.Generic.IEnumerable`1"/> that enumerates
        /// the validation types to which a given validation rule can validate.
        /// </summary>
        /// <value>An <see cref="T:System.Collections.Generic.IEnumerable`1"/> which enumerates the
        /// <see cref="T:System.Type"/> for which a
        /// <see cref="T:CYRETIX.Sequoia.Common.Domain.Validation.OnDemandValidationRuleBase`1"/> can validate.</value>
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
        /// Gets the error message
        /// </summary>
        /// <value>
        /// The error message to return if the validation fails
        /// </value>
        /// <remarks>
        /// Delegates to child validation objects
        /// </remarks>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the level of validation
        /// </summary>
        /// <value>
        /// The <see cref="ValidationLevel"/> for the validation rule instance
        /// </value>
        /// <remarks>
        /// Delegates to child validation objects
        /// </remarks>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Does the validation
        /// </summary>
        /// <param name="objectToValidate">object to be validated</param>
        /// <param name="context">validation context</param>
        /// <returns>
        /// is validation successful
        /// </returns>
        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Validates the specified object to be validated.
        /// </summary>
        /// <param name="objectToValidate">The object to be validated.</param>
        /// <param name="context">The validation context</param>
        /// <param name="ruleStateBag">Rule state information. This will be different for different objects and hold
        /// state information for individual rules</param>
        /// <returns>
        /// the validation errors
        /// </returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            IConsignmentSecurityDeclaration consignmentSecurityDeclaration = objectToValidate as IConsignmentSecurityDeclaration;
            if (consignmentSecurityDeclaration != null && consignmentSecurityDeclaration.ScreeningMethods != null)
            {
                foreach (IScreeningMethod screeningMethod in consignmentSecurityDeclaration.ScreeningMethods)
                {
                    var allErrors = screeningMethod.Validate(context, ruleStateBag);
                    foreach (IValidationError error in allErrors)
                    {
                        yield return error;
                    }
                }
            }
        }
    }
}
