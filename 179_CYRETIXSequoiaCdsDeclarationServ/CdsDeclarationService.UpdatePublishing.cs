/*
 * Runs the follow-up work for an updated CDS declaration: announcing the update on the publisher
 * service, refreshing the data warehouse, publishing a job links update and, for two particular
 * statuses, marking the declaration's job task complete. Each method wraps its one piece of work
 * in a try/catch that logs a warning with the exception and returns normally. A failure in one
 * step therefore never reaches the caller, and never stops the caller from going on to the next
 * step. The methods keep no state of their own; they work through the class's Logger, its
 * PublisherService property and its service client factory.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Announces the update with only the declaration's Id as payload, so listeners must fetch
        /// the declaration themselves to see what changed.
        /// </summary>
        private void PublishCdsDeclarationUpdatedPubSubEvent(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("About to publish cdsDeclarationUpdated event to everyone"));

                // The arguments are the sender name, the "multicast" channel, the Id payload and
                // the event name that listeners match on. The call's result is neither kept nor
                // awaited, so the catch below sees only exceptions thrown before the call returns.
                PublisherService.PublishMessageAsync("CdsDeclarationService", "multicast", cdsDeclarationIdentifier.Id, "cdsDeclarationUpdated");
            }
            catch (Exception e)
            {
                // The declaration Id goes into the warning so a lost event can be traced to one
                // declaration.
                Logger.Warn(x => x.Message("An unexpected error occurred whist attempting to publish a publication event 'cdsDeclarationUpdated for declaration with ID: [{0}] "
                                            + "This exception will be swallowed as there is no longer a caller waiting to handle the exception.", cdsDeclarationIdentifier.Id).Exception(e));
            }
        }

        /// <summary>
        /// Static because it needs no instance state; it forwards the identifier to
        /// UpdateDataWarehouseDb and turns any exception into a warning carrying the declaration
        /// Id.
        /// </summary>
        private static void UpdateCdsDeclarationDataWarehouseDb(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("About to invoke DataWarehouseService to Update Cds Declaration"));

                UpdateDataWarehouseDb(cdsDeclarationIdentifier);
            }
            catch (Exception exception)
            {
                Logger.Warn( x => x.Message("An unexpected error occurred whist attempting to invoke the data warehouse service to update CDS declaration with ID: [{0}]. " +
                                                  "This exception will be swallowed as there is no longer a caller waiting to handle the exception.", cdsDeclarationIdentifier.Id)
                                         .Exception(exception));
            }
        }

        /// <summary>
        /// Makes PublishJobUpdateMessageForAssociatedDeclaration non-throwing; its warning text
        /// says a lost job links update leaves only a stale view until the job is reloaded.
        /// </summary>
        private void SafePublishJobUpdateMessageForAssociatedDeclaration(IEntityIdentifier cdsDeclarationIdentifier, ICredential credential)
        {
            try
            {
                PublishJobUpdateMessageForAssociatedDeclaration(cdsDeclarationIdentifier, credential);
            }
            catch (Exception exception)
            {
                Logger.Warn(
                    x => x.Message("An unexpected error occurred whist attempting to publish a joblinksupdate event. This exception will be swallowed as there is no longer a caller waiting to handle the exception. " +
                        "This error will not have prevented the status of the CDS declaration from being updated, and if the job is reloaded, the correct status will be shown")
                        .Exception(exception)
                        );
            }
        }
        
        /// <summary>
        /// Marks the declaration's job task complete, but only for the two status Ids tested below.
        /// Any other status makes this method do nothing, and it never sets the task back to
        /// incomplete.
        /// </summary>
        private void SafeUpdateCdsDeclarationJobTaskToCompletedIfRequired(IEntityIdentifier cdsDeclarationIdentifier, ICdsDeclarationStatusLookup declarationStatus, ICredential credential)
        {
            try
            {
                if (declarationStatus.Id == new Guid("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6") ||
                    declarationStatus.Id == new Guid("F06FA88B-208F-4CA3-81FD-A8F00101BE4C"))
                {
                    // Takes a fresh client from the factory and gives it the credential passed in.
                    // It does not use the JobServiceClient property, which reads the credential
                    // from OperationContext.Current, so the update runs under whatever identity
                    // the caller supplies.
                    var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    jobServiceClient.Credential = credential;
                    jobServiceClient.UpdateCdsDeclarationJobTaskIsCompletedState(cdsDeclarationIdentifier, isJobTaskComplete: true);
                }
            }
            catch (Exception exception)
            {
                Logger.Warn(
                    x => x.Message("An unexpected error occurred whist attempting to publish a update the CDS declarations job task to completed. This exception will be swallowed as there is no longer a caller waiting to handle the exception. " +
                                   "This error may have prevented the job task from being updated to completed")
                          .Exception(exception)
                        );
            }
        }

        // GetCdsOfflineImportDeclarationsToUploadToHelios: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds
        
        // GetCdsDeclarationReports: duplicate of GetCdsDeclarationReports in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds

        // GetLastTaxNotificationMessage: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds

        // UpdateCdsMessageLogActionByMessageId: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds

        // SetHeliosMessageIdOnCdsMessageLog: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds

        // GetAvailableCdsDeclarationsForCtcMovement: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds
    }
}
