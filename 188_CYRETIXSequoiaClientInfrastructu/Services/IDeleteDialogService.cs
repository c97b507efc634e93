using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Dialog (message box or other) for errors resulting from deletion operations.
    /// </summary>
    public interface IDeleteDialogService
    {
        /// <summary>
        /// Shows an error message on the screen that includes all of the exception logs from the parameter.
        /// </summary>
        /// <param name="validationResults">A log of the errors.</param>
        /// <returns>A boolean value indicating if error logs were encountered.</returns>
        bool CheckAndNotify(IEnumerable<IFailedValidationResult> validationResults);
    }
}
