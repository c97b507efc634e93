using System.Collections.Generic;
using System.ServiceModel;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    ///<summary>
    /// Checks that the <see cref="ICrmCpcDefault.CpcCode"/> is not empty.
    ///</summary>
    public class CrmCpcDefaultCpcIsMandatoryRule : OnDemandValidationRuleBase<ICrmCpcDefault>
    {
        #region ValidationRuleBase<ICrmCpcDefault> Members

        /// <summary>
        /// Gets the validation types.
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
        /// Gets the validation level.
        /// </summary>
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
        public override string ErrorMessage
        {
            get
            {
                return Resources.CpcIsMandatoryRuleMessage;
            }
        }

        /// <summary>
        /// <para>Do the validation.</para>
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns><c>true</c> if the validation passed, false otherwise</returns>
        public override bool DoValidation(ICrmCpcDefault objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.CpcCode);
        }

        #endregion
    }
}
