using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
	/// <summary>
	/// An On Demand Rule to test if 
	/// a GB Declaration Entity meets the following criteria:
	///		1. The Declaration Type must not be null
	/// </summary>
	public class DeclarationTypeMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
    {
        #region Implementation of IValidationRule

        /// <summary>
        /// Gets the validation types for which this validation
        /// rule should be run.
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
        /// Gets the type of the validation.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the string to include in the Validation Result Message if validation fails.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.DeclarationTypeMandatoryValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Determines whether the object passes the Validation Rule
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            return (objectToValidate.DeclarationType != null);
        }

        #endregion
    }
}
