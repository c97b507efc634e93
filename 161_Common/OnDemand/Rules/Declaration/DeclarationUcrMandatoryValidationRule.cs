using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Defines a validation rule to determine if a GB declaration has a UCR value.
    /// </summary>
    public class DeclarationUcrMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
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
            get { return ValidationLevel.Error; }
        }
        /// <summary>
        /// Gets the message reported by this rule if the test fails.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.DeclarationUcrValidationRuleErrorMessage; }
        }
        /// <summary>
        /// Verify that a GB declaration has a UCR value.
        /// </summary>
        /// <param name="objectToValidate">The gb declaration to test.</param>
        /// <param name="context"></param>
        /// <returns>True if the gb declaration has the required DeclarationUcr value.</returns>
        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.DeclarationUcr);
        }
        #endregion
    }
}
