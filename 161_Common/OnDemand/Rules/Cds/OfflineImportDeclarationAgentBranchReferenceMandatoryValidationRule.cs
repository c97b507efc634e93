namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    /// <summary>
    /// Rule to condition if the Agent Branch Reference is mandatory or not. It is mandatory when the Authorised Trader (Party Code) has an appropriate restriction flag set
    /// </summary>
    public class OfflineImportDeclarationAgentBranchReferenceMandatoryValidationRule : OnDemandValidationRuleBase<ICdsOfflineImportDeclaration>
    {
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
        /// Gets the error message.
        /// </summary>
        public override string ErrorMessage
        {
            get
            {
                return Resources.OfflineImportDeclarationAgentBranchReferenceMandatoryValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Performs the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The validation context</param>
        /// <returns>True if the object satisfies the rule.</returns>
        public override bool DoValidation(ICdsOfflineImportDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.AuthorisedTrader == null)
            {
                return true;
            }

            if (!objectToValidate.AuthorisedTrader.HasCdsBranchReferences)
            {
                return true;
            }

            return !string.IsNullOrEmpty(objectToValidate.AgentBranchReference);
        }
    }
}
