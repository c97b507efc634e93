/*
 * Builds a new worksheet header from the caller's creation arguments and asks the client worksheet
 * service to create it. On success it reads the stored header back by reference and returns its id
 * wrapped as an entity identifier. Service errors, a duplicate-reference fault or any other
 * exception all go into one error list. That list is shown in the validation dialog, and the
 * method then returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;

namespace CYRETIX.Sequoia.Client.Worksheet.Controllers
{
    public class CreateWorksheetController : ICreateWorksheetController
    {
        /// <summary>
        /// The logger is named after the declaring class. In a static field initializer the current
        /// method is the type initializer, so DeclaringType is this controller.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodInfo.GetCurrentMethod().DeclaringType);
        protected IClientWorksheetService ClientWorksheetService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }

        private readonly IUnityContainer m_Container;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public CreateWorksheetController(IUnityContainer container, IDomainEntitiesProvider domainEntitiesProvider, IClientWorksheetService clientWorksheetService, IValidationDialogService validationDialogService)
		{
		    m_DomainEntitiesProvider = domainEntitiesProvider;
		    ValidationDialogService = validationDialogService;
		    ClientWorksheetService = clientWorksheetService;
		    m_Container = container;
		}

        /// <summary>
        /// Will create a worksheet from the arguments passed in.
        /// </summary>
		public IEntityIdentifier CreateWorksheet(WorksheetCreationArgs args)
        {
			// The service call and both catch blocks all write to this list, so every failure path
			// ends in the single error dialog below.
			var errors = new List<string>();
			try
		    {
		        // The header entity comes from a provider resolved out of the container at call
		        // time. Only four fields of args are copied onto it.
		        var newHeader = m_Container.Resolve<IDomainEntitiesProvider>().CreateSequoiaEntity<IWorksheetHeader>();
                newHeader.CustomerShortCode = args.CustomerShortCode;
                newHeader.WorksheetType = args.WorksheetType;
                newHeader.WorksheetReference = args.WorksheetReference;
                newHeader.CustomerName = args.CustomerName;

                // The service reports problems by appending to errors rather than by throwing. An
                // empty list afterwards means the creation is taken as successful.
                ClientWorksheetService.CreateWorksheet(newHeader, errors);

		        if (errors.Count <= 0)
		        {
		            // The header is read back by reference because the returned identifier comes
		            // from the stored header's id, not from the local entity.
		            var createdWorksheet = ClientWorksheetService.GetWorksheetHeader(newHeader.WorksheetReference);
		            var id = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(createdWorksheet.WorksheetHeaderId);

		            return id;
		        }
		    }
		    catch (FaultException<WorksheetReferenceAlreadyExistsFault>)
		    {
                // A duplicate reference is logged only at debug level, because the user is told
                // through an ordinary error message.
                Logger.Debug(x => x.Message("A worksheet with reference: [{0}] already exists", args.WorksheetReference));
                errors.Add(string.Format("A worksheet with reference: [{0}] already exists", args.WorksheetReference));
		    }
		    catch (Exception ex)
		    {
                Logger.Error(x=> x.Message("unexpected exception in CreateWorksheet: ").Exception(ex));
                // Other exceptions are logged with full detail, while the user sees only a generic
                // resource text.
                errors.Add(Resources.ImportIntoWorksheetPresenterUnexpectedCreationErrorText);
		    }
            // Reached when the service returned errors or either catch block ran. Null tells the
            // caller that nothing was created.
            DisplayCreationErrors(errors);
            return null;
        }
        private void DisplayCreationErrors(IEnumerable<string> errors)
		{
			// Each message becomes an error-typed failed validation result. The Select query is
			// deferred, so it is only evaluated when the dialog service enumerates it.
			var validationResults = errors.Select(x=> new FailedValidationResult{ErrorMessage = x, ErrorType=FailedValidationType.Error});
			ValidationDialogService.CheckAndNotify(validationResults, Resources.ImportIntoWorksheetPresenterDisplayCreationErrorsCaption);
        }
    }
}
