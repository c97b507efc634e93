/*
 * Deletes worksheets through a service client that is taken from the factory once, at
 * construction. Deleting a single worksheet needs an identifier, asks the user to confirm, and
 * returns true only when the service call completes. A cannot-be-deleted fault is shown in a
 * dialog with the linked-to-declaration message, other exceptions are only logged, and both return
 * false. The header overload builds the identifier from the header id and hands off to the single
 * delete. Bulk deletion sends all identifiers in one call and logs only the cannot-be-deleted
 * fault, so other exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Controllers
{
  public class DeleteCdsWorksheetController : IDeleteWorksheetController
  {
    private readonly IValidationDialogService m_ValidationDialogService;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IMessageBoxService m_MessageBoxService;
    private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    public DeleteCdsWorksheetController(
        IServiceClientFactory serviceClientFactory, 
        IValidationDialogService validationDialogService, 
        IDomainEntitiesProvider domainEntitiesProvider,
        IMessageBoxService messageBoxService)
    {
      m_ValidationDialogService = validationDialogService;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_MessageBoxService = messageBoxService;
      m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
    }

    public bool DeleteWorksheet(DeleteWorksheetArgs args)
    {
      // The check runs before the prompt, so a missing identifier throws without asking the user
      // anything.
      if (args.WorksheetIdentifier == null)
        throw new NoCdsWorksheetIdentifierSpecifiedToDeleteException();

      var result = m_MessageBoxService.PromptDelete("CDS Worksheet");

      // Only an explicit No cancels. Any other prompt result goes on to the delete.
      if(result == PromptDeleteResult.No)
        return false;

      try
      {
        m_CdsWorksheetServiceClient.DeleteCdsWorksheet(args.WorksheetIdentifier);
        return true;
      }
      catch(FaultException<CdsWorksheetCannotBeDeletedFault>)
      {
        var errors = new List<string> {Properties.Resources.WorksheetLinkedToDeclarationMessage};

        // The results are cast to the interface type and materialised into a list before being
        // handed to the dialog service.
        m_ValidationDialogService.CheckAndNotify(errors.Select(validationError => new FailedValidationResult
        {
          ErrorMessage = validationError,
          ErrorType = FailedValidationType.Error
        }).Cast<IFailedValidationResult>().ToList(), "Delete Failed");
      }
      catch (Exception ex)
      {
        // Nothing is shown to the user here. Control falls through to return false.
        Logger.Error(x => x.Message("An error occured when deleting a CDS Worksheet(s)").Exception(ex));
      }

      return false;
    }

    public bool DeleteWorksheet(WorksheetShared.DataModel.Header header)
    {
      return DeleteWorksheet(new DeleteWorksheetArgs(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(header.WorksheetHeaderId)));
    }

    /// <summary>
    /// Unlike the single delete, this path neither prompts nor reports any result. A partial
    /// failure shows up only as a warning in the log.
    /// </summary>
    public void DeleteWorksheets(IList<WorksheetListViewObject> worksheetsToDelete)
    {
      try
      {
        m_CdsWorksheetServiceClient.DeleteCdsWorksheets(worksheetsToDelete.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(x.WorksheetHeaderID)).ToList());
      }
      catch (FaultException<CdsWorksheetCannotBeDeletedFault> exception)
      {
        Logger.Warn(x => x.Message("Some CDS Worksheets were not deleted").Exception(exception));
      }
    }


    /// <summary>
    /// Thrown by DeleteWorksheet when the arguments carry no worksheet identifier.
    /// </summary>
    internal class NoCdsWorksheetIdentifierSpecifiedToDeleteException : Exception
    {
      public NoCdsWorksheetIdentifierSpecifiedToDeleteException()
      {
      }
    }
  }
}
