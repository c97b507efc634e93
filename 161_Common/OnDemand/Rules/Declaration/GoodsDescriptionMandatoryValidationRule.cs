using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Defines a validation rule to determine if a gb item has a goods description.
    /// </summary>
    public class GoodsDescriptionMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclarationItem>
    {
        private string m_ErrorMessage;  // We use this to build a unique error message per instance.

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
            get { return m_ErrorMessage; }
        }

        /// <summary>
        /// Verify that a gb item has a GoodsDescription.
        /// </summary>
        /// <param name="objectToValidate">The gb item to test.</param>
        /// <param name="context"></param>
        /// <returns>True if the gb item has a goods description.</returns>
        public override bool DoValidation(IGbDeclarationItem objectToValidate, IValidationContext context)
        {
            if (!string.IsNullOrEmpty(objectToValidate.GoodsDescription))
            {
                return true;
            }

            m_ErrorMessage = string.Format(Resources.GoodsDescriptionValidationRuleErrorMessage, objectToValidate.ItemNumber);
            return false;
        }
        #endregion
    }
}
