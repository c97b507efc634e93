using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.QuasalixSupervisingOffice
{
    /// <summary>
    /// This class ensures that Name has a valid value.
    /// </summary>
    public class QuasalixSupervisingOfficeNameValidationRule : OnDemandValidationRuleBase<IQuasalixSupervisingOffice>
    {
        #region ValidationRule<IQuasalixSupervisingOffice> Members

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
                return Resources.QuasalixSupervisingOfficeNameValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// <para>Do the validation.</para>
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns><c>true</c> if the validation passed, false otherwise</returns>
        public override bool DoValidation(IQuasalixSupervisingOffice objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Name);
        }
        #endregion
    }
}
