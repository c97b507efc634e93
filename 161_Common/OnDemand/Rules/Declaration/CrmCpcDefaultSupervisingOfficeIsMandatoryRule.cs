/*
 * Rejects an ICrmCpcDefault whose QuasalixSupervisingOffice is null and reports it at error level
 * during edit, commit and send validation.
 */
using System.Collections.Generic;
using System.ServiceModel;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    ///<summary>
    /// Checks that the <see cref="ICrmCpcDefault.QuasalixSupervisingOffice"/> is not null.
    ///</summary>
    public class CrmCpcDefaultSupervisingOfficeIsMandatoryRule : OnDemandValidationRuleBase<ICrmCpcDefault>
    {
        #region ValidationRuleBase<ICrmCpcDefault> Members

		/// <summary>
		/// Yields the three validation types lazily, in the order edit, commit, send; no other type
		/// is listed.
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

        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                // The message text is read from the resources, so changing the wording means
                // changing that resource entry.
                return Resources.SupervisingOfficeIsMandatoryRuleMessage;
            }
        }

        public override bool DoValidation(ICrmCpcDefault objectToValidate, IValidationContext context)
        {
            // Only a null office fails; any non-null office passes. A null objectToValidate throws
            // NullReferenceException here instead of failing the check.
            return objectToValidate.QuasalixSupervisingOffice != null;
        }

        #endregion
    }
}
