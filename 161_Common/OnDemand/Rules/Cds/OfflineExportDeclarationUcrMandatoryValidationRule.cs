namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Cds
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    using System.Collections.Generic;

    /// <summary>
    /// Validation Rule - UCR mandatory for Offline CDS Exports
    /// </summary>
    public class OfflineExportDeclarationUcrMandatoryValidationRule : OnDemandValidationRuleBase<ICdsOfflineExportDeclaration>
    {
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Resources.CdsOfflineExportDeclarationUcrMandatoryError;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                return ValidationLevel.Error;
            }
        }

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
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Performs the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Validation context</param>
        /// <returns></returns>
        public override bool DoValidation(ICdsOfflineExportDeclaration objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.UniqueConsignmentReference);
        }
    }
}
