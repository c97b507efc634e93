using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// WorksheetRowConsignorTraderIdentityValidationRule
    /// </summary>
    public class WorksheetRowConsignorTraderIdentityValidationRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Gets the validation types.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Gets the behaviour.
        /// </summary>
        /// <value>
        /// The behaviour.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// Gets the error message to display for the validation rule.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.WorksheetRowConsignorTraderIdentityValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Validates the client object against this rule's requirements.
        /// </summary>
        /// <param name="objectToValidate">The client object containing the values to validate.</param>
        /// <param name="context">Context identifying the current entity being validated</param>
        /// <returns>True if validation passed without error; otherwise, false.</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            return  string.IsNullOrEmpty(objectToValidate.ConsignorTid) ||
                    Common.RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]{1,15}$", objectToValidate.ConsignorTid);
        }
    }
}
