/*
 * Deletes worksheets in two ways. Single deletions are confirmed by the user through a delete
 * prompt and carried out by the client worksheet service. Bulk deletion sends all references
 * straight to the worksheet service client with no prompt. Single deletions collect service errors
 * into a list shown in a validation dialog, and the header overload also publishes an
 * object-deleted event on success. The bulk path logs a warning with the server's reasons when the
 * service refuses some deletions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Worksheet.Controllers
{
    /// <summary>
    /// Thrown by the argument-based delete when no reference is given, before any prompt is shown.
    /// </summary>
    internal class NoWorksheetReferenceSpecifiedToDeleteException : Exception
    {
    }

    public class DeleteWorksheetController : IDeleteWorksheetController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Compared with the prompt's dialog result after casting it to int. Any other value is
        /// treated as confirmation.
        /// </summary>
        private const int PromptDeleteCancelled = 906;

        /// <summary>
        /// Obtained once from the factory in the constructor and reused for every bulk delete.
        /// </summary>
        private readonly IWorksheetServiceClient m_WorksheetServiceClient;

        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IClientWorksheetService ClientWorksheetService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        public DeleteWorksheetController(IMessageBoxService messageBoxService,
					IClientWorksheetService clientWorksheetService, 
					IValidationDialogService validationDialogService,
					IEventAggregator eventAggregator,
			IServiceClientFactory serviceClientFactory)
        {
            ValidationDialogService = validationDialogService;
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            ClientWorksheetService = clientWorksheetService;
            m_WorksheetServiceClient = serviceClientFactory.GetServiceClient<IWorksheetServiceClient>();
        }

        /// <summary>
        /// Returns true when the delete succeeded or the user cancelled, and false after errors
        /// have been shown.
        /// </summary>
        public bool DeleteWorksheet(DeleteWorksheetArgs args)
        {
            
            // Both null and empty references are rejected by throwing, not reported through the
            // dialog.
            if (string.IsNullOrEmpty(args.WorksheetReference))
            {
                throw new NoWorksheetReferenceSpecifiedToDeleteException();
            }

            var dialogResult = MessageBoxService.PromptDelete("Worksheet");
            
            //if user does not confirm the deletion, return true as we dont need to open the worksheet
            if ((int)dialogResult == PromptDeleteCancelled)
            {
                return true;
            }

            var errors = new List<string>();
            try
            {
                // Success needs both a true result and an empty error list. A true result with
                // messages in the list still counts as failure.
                if (ClientWorksheetService.DeleteWorksheet(args.WorksheetReference, errors) && errors.Count == 0)
                {
                    return true;
                }
            }
            catch(Exception exception)
            {
                // Only the exception's message reaches the user; the exception is not logged here.
                errors.Add(exception.Message);
            }
            DisplayDeletionErrors(errors);
            return false;
        }

        /// <summary>
        /// Sends every given reference in one request. Only the unable-to-delete fault is caught;
        /// any other exception reaches the caller.
        /// </summary>
        public void DeleteWorksheets(IList<WorksheetListViewObject> worksheetsToDelete)
        {
            try
            {
                m_WorksheetServiceClient.DeleteWorksheets(new DeleteWorksheetsRequest
                {
                    WorksheetReferences = worksheetsToDelete.Select(x=>x.WorksheetReference).ToList()
                });
            }
            catch (FaultException<UnableToDeleteWorksheetsFault> exception)
            {
                // The fault's reasons are joined with new lines inside square brackets. For
                // example, two reasons r1 and r2 give "[r1", a new line, then "r2]".
                Logger.Warn(x=> x.Message("Some records were not deleted for the following reason(s): " + string.Format("[{0}]", string.Join(Environment.NewLine, exception.Detail.Reasons))).Exception(exception));
            }
        }

        private void DisplayDeletionErrors(IEnumerable<string> errors)
        {
			var validationResults = errors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error });
			ValidationDialogService.CheckAndNotify(validationResults, Resources.DeleteWorksheetControllerDisplayCreationErrorsCaption);
        }

        /// <summary>
        /// Unlike the argument overload, a null or already deleted header counts as done without
        /// any prompt. Here a cancelled prompt returns false.
        /// </summary>
        public bool DeleteWorksheet(Header header)
        {
            if (header == null || header.IsDeleted)
            {
                return true;
            }

            var dialogResult = MessageBoxService.PromptDelete("Worksheet");

            //if user does not confirm the deletion, return false
            if ((int)dialogResult == PromptDeleteCancelled)
            {
                return false;
            }
            var errors = new List<string>();
            // This overload does not catch exceptions from the service, so they propagate to the
            // caller.
            if (ClientWorksheetService.DeleteWorksheet(header.WorksheetReference, errors)
                && errors.Count == 0)
            {
                // Published only on success, so subscribers never receive a header whose deletion
                // failed.
                EventAggregator.GetEvent<ObjectDeletedEvent<Header>>().Publish(header);
                return true;
            }
            DisplayDeletionErrors(errors);
            return false;
        }
    }
}
