// Written for the build: the dialog that DeleteDialogService shows when a delete is refused: the validation results dialog
// under the part's delete caption and message.
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class DeletionResultsDialog : ValidationResultsDialog
    {
        public void ShowResults(IEnumerable<IFailedValidationResult> validationResults)
        {
            SetValidationResults(validationResults, Resources.DefaultDeleteErrorCaption, Resources.DefaultDeleteErrorMessage);
        }
    }
}
