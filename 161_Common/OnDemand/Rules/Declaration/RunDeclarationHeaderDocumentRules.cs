using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Serves as business rules related to the implementation of the run declaration header document rules.
    /// </summary>
    public class RunDeclarationHeaderDocumentRules : OnDemandValidationRuleBase<IGbDeclaration>
    {
        /// <summary>
        /// Gets the types specifying when to run this validation rule.
        /// </summary>
        /// <returns> The validation types.</returns>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the validation level of the rule.
        /// </summary>
        /// <returns> 
        /// Always retuns ValidationLevel.System.
        /// </returns>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.System;
            }
        }

        /// <summary>
        /// Gets the error message generated when the validation failed.
        /// </summary>
        /// <returns> 
        /// Always returns empty string.
        /// </returns>
        public override string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Performs the validation rule.
        /// </summary>
        /// <param name="objectToValidate">The <see cref="IGbDeclaration" /> object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns> 
        /// Always returns true.
        /// </returns>
        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            return true;
        }

        /// <summary>
        /// Performs the validation rule on the Gb declaration documents.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <param name="ruleStateBag">The state bag containing state data to be preserved and passed between successive validation rules.</param>
        /// <returns> 
        /// The validation result errors.
        /// </returns>
        public override IEnumerable<IValidationError> Validate(object objectToValidate, IValidationContext context, Dictionary<string, object> ruleStateBag)
        {
            if (objectToValidate is IGbDeclaration && ((IGbDeclaration)objectToValidate).Documents != null)
            { 
                foreach (var document in ((IGbDeclaration)objectToValidate).Documents)
                {
                    foreach (var validationError in document.Validate(context, ruleStateBag))
                    {
                        yield return validationError;
                    }
                }
            }
        }
    }
}
