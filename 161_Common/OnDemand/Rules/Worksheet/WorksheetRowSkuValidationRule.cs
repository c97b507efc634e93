using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// A Rule that validates the SKU.
    /// </summary>
    public class WorksheetRowSkuValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Gets the validation types that this rule does it's work upon.
        /// </summary>
        /// <value>The validation types.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets a value indicating how to respond when this Rule indicates an invalid object.
        /// </summary>
        /// <value>The validation level.</value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Warn;
            }
        }

        /// <summary>
        /// Gets the error message associated with this Rule.
        /// </summary>
        /// <value>The error message.</value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.WorksheetRowSkuValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Applies the validation rule to the specified object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context within which the validation takes place.</param>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            return (string.IsNullOrEmpty(objectToValidate.Sku) || RegexLibrary.TestValid(@"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,30}$", objectToValidate.Sku));
        }
    }
}
