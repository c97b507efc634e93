using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Defines a validation rule to determine that a dispatch country is entered when the declaration type is ISD or ISW.
    /// </summary>
    public class DispatchCountryMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
    {
        #region ValidationRuleBase<IGbDeclaration> Members

        /// <summary>
        /// Gets when this rule should be executed.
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
        /// Gets the type of issue this rule reports if the test fails.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }
        /// <summary>
        /// Gets the message reported by this rule if the test fails.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.DispatchCountryValidationRuleErrorMessage; }
        }
        /// <summary>
        /// Verify that for ISD\ISW declarations, there is a dispatch country.
        /// </summary>
        /// <param name="objectToValidate">The gb declaration to test.</param>
        /// <param name="context"></param>
        /// <returns>True if the gb declaration DispatchCountry type is correct per business rules.</returns>
        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.DeclarationType == null)
            {
                return true;
            }

            if (!(new[] {"ISD", "ISW"}.Contains(objectToValidate.DeclarationType.Code, StringComparer.CurrentCultureIgnoreCase)))
            {
                return true;
            }

            return objectToValidate.DispatchCountry != null;
        }
        #endregion
    }
}
