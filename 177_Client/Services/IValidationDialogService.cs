using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    /// <summary>
    /// Service for validation dialog.
    /// </summary>
    public interface IValidationDialogService
    {
        /// <summary>
        /// returns true if the validation results contains no failures.  If it contains failures, show errors to the user
        /// using the default caption.
        /// </summary>
        /// <param name="validationResults"></param>
        /// <returns>true if the validation results contains no failures</returns>
        bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults);

        /// <summary>
        /// returns true if the validation results contains no failures.  If it contains failures, show errors to the 
        /// user using the given caption.
        /// </summary>
        /// <param name="validationResults"></param>
        /// <param name="caption"></param>
        /// <returns>true if the validation results contains no failures</returns>
        bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults, string caption);

        /// <summary>
        /// returns true if the validation results contains no failures.  If it contains failures, show errors to the 
        /// user using the given caption and message text
        /// </summary>
        /// <param name="validationResults"></param>
        /// <param name="caption"></param>
        /// <param name="message"> </param>
        /// <returns>true if the validation results contains no failures</returns>
        bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults, string caption, string message);
        bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults, string caption, string message, string hyperlink);
    }
}
