/*
 * Deletes a consolidation after the user confirms it, and then saves the deletion together with
 * removing its job costing header. DeleteConsolidation sets the consolidation identifier that
 * every later step reads. It then runs the checks, the prompt and the local delete through
 * PromptAndDelete. Saving goes through DoSaveChanges, which deletes the job costing header on the
 * server before the persistence controller saves. After a successful save it asks the shipment
 * service to disassociate any shipments pending disassociation. Failures are reported to the user
 * through validation dialogs or alert boxes rather than thrown, apart from the rethrow in
 * DoDelete.
 */
namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using System.ServiceModel;
  using CYRETIX.Common.Logging;
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Client.Core.Constants;
  using CYRETIX.Sequoia.Client.Core.Properties;
  using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
  using CYRETIX.Sequoia.Client.Infrastructure.Services;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Common.Domain.Factories;
  using CYRETIX.Sequoia.Common.Validation;
  using CYRETIX.Sequoia.Server.Client;
  using CYRETIX.Sequoia.Server.Client.JobCostingService;
  using CYRETIX.Sequoia.Server.Client.Shipment;
  using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
  using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;

  public class ConsolidationDeletionManager : IConsolidationDeletionManager
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IMessageBoxService m_MessageBoxService;
    private readonly IValidationDialogService m_ValidationDialogService;
    /// <summary>
    /// Backing field for JobCostingServiceClient; it stays null until the property is first read.
    /// </summary>
    private IJobCostingServiceClient m_JobCostingServiceClient;
    /// <summary>
    /// Set at the start of DeleteConsolidation and read by every later server call, so no other
    /// method here may run before DeleteConsolidation has set it.
    /// </summary>
    private IEntityIdentifier m_ConsolidationIdentifier;
    private IJobCostingServiceClient JobCostingServiceClient
    {
      // Asks the factory for a client only on first use and reuses that client for every later
      // call on this instance.
      get { return m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>()); }
    }

    public ConsolidationDeletionManager(IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_MessageBoxService = messageBoxService;
      m_ValidationDialogService = validationDialogService;
    }

    /// <summary>
    /// Returns true only when the consolidation was deleted locally and, if there were pending
    /// changes, those changes were saved. Returns false when the object is null, the user cancels,
    /// a check fails or the save fails.
    /// </summary>
    public bool DeleteConsolidation(Consolidation consolidationToDelete, IPersistenceController persistenceController)
    {
      if (consolidationToDelete.IsBusinessObjectNull())
      {
        return false;
      }

      // Built before any prompt because CanDelete, DoDelete and DoSaveChanges all pass this
      // identifier to the services.
      m_ConsolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Consolidation.IConsolidation>(consolidationToDelete.ConsolidationID);
      if (!PromptAndDelete(consolidationToDelete))
      {
        return false;
      }

      // With no controller, or nothing left to persist, the local delete counts as success and the
      // job costing header is never removed on the server.
      if (persistenceController == null || !persistenceController.HasChanges)
      {
        return true;
      }

      return DoSaveChanges(consolidationToDelete, persistenceController);
    }

    /// <summary>
    /// The order matters: the header is deleted on the server first, then local changes are saved,
    /// and disassociation runs only if the save reports success.
    /// </summary>
    private bool DoSaveChanges(Consolidation consolidationToDelete, IPersistenceController persistenceController)
    {
      try
      {
        JobCostingServiceClient.DeleteJobCostingHeader(m_ConsolidationIdentifier);
        if (persistenceController.SaveChanges())
        {
          SendDisassociationMessages(consolidationToDelete);
          return true;
        }
      }
      catch (FaultException<JobCostingHeaderValidationFault> validationException)
      {
        // Each server error string becomes one error-level result, so a fault with two messages
        // shows two lines in the dialog.
        ShowValidationResults(validationException.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = x }));
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("Unexpected error deleting Consolidation with ID {0}", consolidationToDelete.ConsolidationID).Exception(ex));
        m_MessageBoxService.Alert(Resources.UnableToDeleteCaption, Resources.UnableToDeleteConsolidationMessage, Resources.UnableToDeleteConsolidationExplanation);
      }
      finally
      {
        // Runs on success, on failure and on a handled fault, so the next read of job costing data
        // for this consolidation goes back to the server.
        JobCostingServiceClient.ExpireJobCostingCache(m_ConsolidationIdentifier);
      }

      // Reached when SaveChanges returns false or when either catch block has handled an
      // exception.
      return false;
    }

    private void SendDisassociationMessages(Consolidation consolidationToDissociate)
    {
      // Nothing is sent to the shipment service unless at least one shipment is flagged as pending
      // disassociation.
      if (consolidationToDissociate.Shipments.Where(shipment => shipment.IsPendingDisassociation).Any() == false)
      {
        return;  // done here
      }

      DisassociatePendingShipmentDucrsFromConsolidationViaShipmentServiceClient();
    }

    private void DisassociatePendingShipmentDucrsFromConsolidationViaShipmentServiceClient()
    {
      try
      {
        m_Logger.Debug(x => x.Message("Invoking Shipment service to Disassociate Pending Shipment Ducrs From Consolidation ID [{0}]", m_ConsolidationIdentifier.Id));
        // Failures here are caught and shown to the user, so DoSaveChanges still returns true
        // after a successful save even if disassociation fails.
        m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>().DisassociatePendingShipmentDucrsFromConsolidation(m_ConsolidationIdentifier);
      }
      catch (FaultException<ShipmentStateDoesNotAllowFinalisationFault> ex)
      {
        DisplayValidationErrors(ex);
      }
      catch (Exception ex)
      {
        m_Logger.Error(x => x.Message("An unexpected error occurred when trying to disassociate shipments DUCR's from consolidation matching ConsolidationID [{0}]. See error logs", m_ConsolidationIdentifier.Id).Exception(ex));
        m_MessageBoxService.Alert(
          "Disassociate shipments from consolidation",
          "An unexpected error occurred",
          "An unexpected error occurred when trying to disassociate shipment DUCR's from this Consolidation. If this problem persists, please contact the CYRETIX Helpdesk",
          DialogIcon.Error
        );
      }
    }

    private void DisplayValidationErrors(FaultException<ShipmentStateDoesNotAllowFinalisationFault> faultException)
    {
      // The fault carries plain strings; each one is wrapped as an error-level result and cast to
      // the interface type the dialog service takes.
      var validationErrors =
        faultException.Detail.ValidationErrors.Select(validationResult =>
          new FailedValidationResult { ErrorMessage = validationResult, ErrorType = FailedValidationType.Error })
          .Cast<IFailedValidationResult>()
          .ToList();

      m_ValidationDialogService.CheckAndNotify(validationErrors, "Unable to disassociate shipments from consolidation");
    }

    private bool PromptAndDelete(Consolidation consolidationToDelete)
    {
      var confirmed = false;
      // A newly added consolidation skips CanDelete and its server check and only needs the user's
      // confirmation.
      if (consolidationToDelete.RowState == System.Data.DataRowState.Added)
      {
        confirmed = PromptForDeletion(consolidationToDelete);
      }
      else if (CanDelete(consolidationToDelete) && PromptForDeletion(consolidationToDelete))
      {
        confirmed = true;
      }

      // DoDelete runs only after confirmation; the short-circuit means a cancelled prompt never
      // touches the object.
      return confirmed && DoDelete(consolidationToDelete);
    }

    private bool DoDelete(Consolidation consolidationToDelete)
    {
      var deleted = false;
      try
      {
        consolidationToDelete.Delete();
        deleted = true;
      }
      catch (InvalidOperationException)
      {
        // we have external db assignments, we have to refresh and check CanDelete again
        JobCostingServiceClient.ExpireJobCostingCache(m_ConsolidationIdentifier);
        // A second check after the cache is cleared decides the outcome. If deletion is now
        // blocked, the dialog has already been shown and false is returned. If deletion is still
        // allowed, the original exception propagates to the caller.
        if (CanDelete(consolidationToDelete))
        {
          // relay the exception up with a new refresh
          JobCostingServiceClient.ExpireJobCostingCache(m_ConsolidationIdentifier);
          throw;
        }
      }

      return deleted;
    }

    private bool CanDelete(Consolidation consolidationToDelete)
    {
      var validationErrors = consolidationToDelete.CanDelete().ToList();
      // The server is asked about the job costing header even when local checks have already
      // failed, so one dialog can list both kinds of problem.
      var jobCostingHeaderCanDeleteValidationErrors = JobCostingServiceClient.CanDeleteJobCostingHeader(m_ConsolidationIdentifier);

      if (jobCostingHeaderCanDeleteValidationErrors.Any())
      {
        // Only one fixed message is added, however many errors the server returns, so three server
        // errors still produce a single line.
        validationErrors.Add(new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = Resources.JobCostingRecordPreventsConsolidationDeletionErrorMessage });
      }

      if (validationErrors.Any())
      {
        ShowValidationResults(validationErrors);
      }

      // True only when neither the local checks nor the server check produced any error.
      return validationErrors.Any() == false;
    }

    private void ShowValidationResults(IEnumerable<IFailedValidationResult> validationResults)
    {
      m_ValidationDialogService.CheckAndNotify(validationResults, Resources.UnableToDeleteCaption);
    }

    private bool PromptForDeletion(Consolidation consolidationToDelete)
    {
      // Only the Delete result counts as confirmation; any other result of the prompt is treated
      // as a cancel.
      return m_MessageBoxService.PromptDelete(consolidationToDelete.ConsolidationReference, Resources.ConsolidationDeletionManagerDeleteConsolMessage) == PromptDeleteResult.Delete;
    }
  }
}
