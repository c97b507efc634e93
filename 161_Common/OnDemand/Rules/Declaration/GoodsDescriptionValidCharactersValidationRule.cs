using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Defines a validation rule to determine if a GB Item GoodsDescription contains only valid characters.
    /// </summary>
    public class GoodsDescriptionValidCharactersValidationRule : OnDemandValidationRuleBase<IGbDeclarationItem>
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
            get { return ValidationLevel.Warn; }
        }
        /// <summary>
        /// Gets the message reported by this rule if the test fails.
        /// </summary>
        public override string ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        /// <summary>
        /// Verify that a gb GoodsDescription has valid text.
        /// </summary>
        /// <param name="objectToValidate">The gb item to test.</param>
        /// <param name="context"></param>
        /// <returns>True if the goods description is empty or contains only valid characters.</returns>
        public override bool DoValidation(IGbDeclarationItem objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.GoodsDescription) || RegexLibrary.TestValid("^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$", objectToValidate.GoodsDescription))
            {
                return true;
            }

            m_ErrorMessage = string.Format(Resources.GoodsDescriptionHasInvalidCharactersValidationRuleErrorMessage, objectToValidate.ItemNumber);
            return false;
        }
        #endregion
    }
}
