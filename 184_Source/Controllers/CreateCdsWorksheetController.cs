/*
 * Builds a new worksheet header from the creation arguments and sends it to the worksheet service
 * client. The customer is resolved by short code through the lookup service, and the identifier
 * the service returns is passed back to the caller. A duplicate-reference fault, a validation
 * fault or any other exception is caught, and its messages are gathered and shown in one
 * validation dialog. In every one of those cases the method returns null, so null marks a failed
 * creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Controllers
{
  public class CreateCdsWorksheetController : ICreateWorksheetController
  {
    protected ICdsWorksheetServiceClient CdsWorksheetServiceClient { get; set; }
    protected IValidationDialogService ValidationDialogService { get; }

    /// <summary>
    /// Used only to resolve a domain entities provider each time a header is created.
    /// </summary>
    private readonly IUnityContainer m_Container;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    
    public CreateCdsWorksheetController(IUnityContainer container, ICdsWorksheetServiceClient cdsWorksheetServiceClient, IValidationDialogService validationDialogService, ISequoiaEntityLookupService lookupService)
    {
      ValidationDialogService = validationDialogService;
      CdsWorksheetServiceClient = cdsWorksheetServiceClient;
      m_LookupService = lookupService;
      m_Container = container;
    }

    public IEntityIdentifier CreateWorksheet(WorksheetCreationArgs args)
    {
      var errors = new List<string>();
      try
      {
        var header = m_Container.Resolve<IDomainEntitiesProvider>()
          .CreateSequoiaEntity<ICdsWorksheetHeader>();
        // Doubling single quotes keeps the short code inside one quoted literal, so "O'Neil"
        // becomes the filter ShortCode = 'O''Neil'. A null short code stays null and formats as
        // empty text, which gives ShortCode = ''.
        var shortCode = args.CustomerShortCode == null ? null : args.CustomerShortCode.Replace("'", "''");
        header.Customer = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", shortCode));
        header.WorksheetType = args.WorksheetType;
        header.WorksheetReference = args.WorksheetReference;
        // Returning here skips the error display below. Only the catch blocks fall through to it.
        return CdsWorksheetServiceClient.CreateWorksheet(header);
      }
      catch (FaultException<CdsWorksheetReferenceAlreadyExistsFault>)
      {
        errors.Add(string.Format(Resources.WorksheetReferenceAlreadyExists, args.WorksheetReference));
      }
      catch (FaultException<CdsWorksheetValidationFault> validationError)
      {
        // Each server-side validation message is copied into the list in the order the fault
        // detail holds them.
        foreach (var error in validationError.Detail.ValidationErrors)
        {
          errors.Add(error);
        }
      }
      catch (Exception exception)
      {
        // The full exception goes only to the log. The user sees a generic creation-error text.
        Logger.Error("unexpected exception in CreateWorksheet: ", exception);
        errors.Add(Resources.ImportIntoWorksheetPresenterUnexpectedCreationErrorText);
      }
      DisplayCreationErrors(errors);
      return null;
    }

    /// <summary>
    /// Wraps each message as an error-type failed validation result and shows them all under one
    /// caption.
    /// </summary>
    private void DisplayCreationErrors(IEnumerable<string> errors)
    {
      ValidationDialogService.CheckAndNotify(
        errors.Select(x => new FailedValidationResult
        {
          ErrorMessage = x,
          ErrorType = FailedValidationType.Error
        }),
        Resources.ImportIntoWorksheetPresenterDisplayCreationErrorsCaption);
    }
  }
}
