namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Validation;

    /// <summary>
    /// Service that validates business objects and notifies of any issues.
    /// </summary>
    [System.Obsolete]
    public interface IValidateBusinessObjectDialogService
    {
        /// <summary>
        /// Validates the business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <remarks>Validations of type <see cref="FailedValidationType.Warning"/> are ignored.</remarks>
        bool ValidateAndNotify(CYRETIXBusinessObject businessObject);

        /// <summary>
        /// Validates the business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="failDialogCaption">The caption for the dialog.</param>
        /// <remarks>Validations of type <see cref="FailedValidationType.Warning"/> are ignored.</remarks>
        bool ValidateAndNotify(CYRETIXBusinessObject businessObject, string failDialogCaption);

        /// <summary>
        /// Validates the business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="validationType">Type of the validation.</param>
        bool ValidateAndNotify(CYRETIXBusinessObject businessObject, FailedValidationType validationType);

        /// <summary>
        /// Validates the business object.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="validationType">Type of the validation.</param>
        /// <param name="failDialogCaption">The caption for the dialog.</param>
        bool ValidateAndNotify(CYRETIXBusinessObject businessObject, FailedValidationType validationType, string failDialogCaption);

        /// <summary>
        /// Shows the validation message.
        /// </summary>
        /// <param name="validationResults">The validation results.</param>
        void ShowValidationMessage(IList<IFailedValidationResult> validationResults, string failDialogCaption);
    }
}
