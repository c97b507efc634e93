using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    /// <summary>
    /// Serves as business rules related to the implementation of the previous document class and type mandatory validaiton rule.
    /// </summary>
    public class PreviousDocumentClassAndTypeMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclarationPreviousDocument>
    {
        /// <summary>
        /// The error message generated when the validation failed.
        /// </summary>
        private string m_ErrorMessage;

        /// <summary>
        /// Gets the types specifying when to run this validation rule.
        /// </summary>
        /// <returns> The validation types.</returns>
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
        /// Gets the validation level of the rule.
        /// </summary>
        /// <returns> 
        /// Always retuns ValidationLevel.Error.
        /// </returns>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

        /// <summary>
        /// Gets the error message generated when the validation failed.
        /// </summary>
        /// <returns> 
        /// The error message.
        /// </returns>
        public override string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
        }

        /// <summary>
        /// Performs the validation rule.
        /// </summary>
        /// <param name="objectToValidate">The <see cref="IGbDeclarationPreviousDocument" /> object to validate.</param>
        /// <param name="context">The validation context.</param>
        /// <returns> 
        /// true if the validation passed; otherwise false.
        /// </returns>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "This is an XML message.")]
        public override bool DoValidation(IGbDeclarationPreviousDocument objectToValidate, IValidationContext context)
        {
            if (objectToValidate.Class != null && objectToValidate.Type != null)
            {
                return true;
            }

            var item = objectToValidate.Parent is IGbDeclarationItem ?
                       objectToValidate.Parent as IGbDeclarationItem :
                       null;
            m_ErrorMessage = item != null ?
                             string.Format(Resources.ItemPreviousDocumentClassAndTypeMandatoryValidationRuleErrorMessage, item.ItemNumber) :
                             string.Format(Resources.ItemPreviousDocumentClassAndTypeMandatoryValidationRuleErrorMessage, string.Empty);

            return false;
        }
    }
}
