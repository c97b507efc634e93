using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.ExternalJobReference
{
    /// <summary>
    /// This class ensures that Code has a valid value.
    /// </summary>
    public class ExternalJobReferenceCodeValidationRule : OnDemandValidationRuleBase<IExternalJobReference>
    {
        #region ValidationRule<IExternalJobReference> Members

        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>The validation types.</value>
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
        /// Gets the validation level.
        /// </summary>
        /// <value>The validation level.</value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the error msg.
        /// </summary>
        /// <value>The error msg.</value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.ExternalJobReferenceCodeValidateRuleErrorMessage;
            }
        }

        /// <summary>
        /// <para>Do the validation.</para>
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns><c>true</c> if the validation passed, false otherwise</returns>
        public override bool DoValidation(IExternalJobReference objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Code);
        }
        #endregion
    }
}
