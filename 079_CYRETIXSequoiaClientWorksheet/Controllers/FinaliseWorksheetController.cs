/*
 * Toggles a worksheet's finalised state through the worksheet service and shows any error messages
 * the service reports in a validation dialog. ToggleWorksheetFinalisation reads the header and
 * calls ToggleFinaliseWorksheet with a list that the service fills with errors. It passes those
 * errors to DisplayFinalisationErrors, then returns the service's result.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Worksheet.Controllers
{
    public class FinaliseWorksheetController : IFinaliseWorksheetController
    {
        protected IClientWorksheetService WorksheetServiceClient { get; set; }

        protected IValidationDialogService ValidationDialogService { get; set; }

        public FinaliseWorksheetController(IClientWorksheetService worksheetServiceClient, IValidationDialogService validationDialogService)
        {
            WorksheetServiceClient = worksheetServiceClient;
            ValidationDialogService = validationDialogService;
        }

        public bool ToggleWorksheetFinalisation(string worksheetReference)
        {
            var errors = new List<string>();
            var worksheetHeader = WorksheetServiceClient.GetWorksheetHeader(worksheetReference);
            var isFinalised = worksheetHeader.WorksheetStatus;
            // The service appends messages to errors. The dialog step runs whether the result is
            // true or false.
            var result = WorksheetServiceClient.ToggleFinaliseWorksheet(worksheetReference, errors);
            DisplayFinalisationErrors(errors);
            
            return result;
        }

        private void DisplayFinalisationErrors(IEnumerable<string> errors)
        {
            // Each message becomes an Error-type FailedValidationResult, shown under the finalise
            // caption.
            ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult
            {
                ErrorMessage = x,
                ErrorType = FailedValidationType.Error
            }), Resources.FinaliseWorksheetControllerDisplayCreationErrorsCaption);

        }
    }
}
