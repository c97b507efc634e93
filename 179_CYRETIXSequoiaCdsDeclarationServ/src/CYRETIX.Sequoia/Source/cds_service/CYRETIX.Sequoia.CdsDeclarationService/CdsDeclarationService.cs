using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Api.Contracts.CdsService.Enumeration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.GuardClauses;
using CYRETIX.Sequoia.Run.Helios.Server;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.Run.Helios.Messaging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using Helios.Rest.Messaging.Client.Contracts.V1;
using Helios.Rest.Messaging.Client.Contracts.V1.Model;
using Helios.Rest.Messaging.Client.Contracts.V1.Submission.Create;
using Helios.Rest.Messaging.Client.Contracts.V1.Submission.SubmitInvitation;
using System.ServiceModel;
using ICdsMessageLogger = NGCLib.CDS.Version2.ICdsMessageLogger;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.Message;
using Helios.Rest.Messaging.Client.Contracts.V1.Message;
using CYRETIX.Sequoia.Run.Helios.Repository;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CaseMatcher.Client;
using Helios.Rest.Messaging.Client.Contracts.V1.Submission.SubmitDeclaration;
using MessageNotification = CYRETIX.Sequoia.Api.Contracts.CdsService.Message.MessageNotification;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        private void PublishCdsDeclarationUpdatedPubSubEvent(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("About to publish cdsDeclarationUpdated event to everyone"));

                PublisherService.PublishMessageAsync("CdsDeclarationService", "multicast", cdsDeclarationIdentifier.Id, "cdsDeclarationUpdated");
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred whist attempting to publish a publication event 'cdsDeclarationUpdated for declaration with ID: [{0}] "
                                            + "This exception will be swallowed as there is no longer a caller waiting to handle the exception.", cdsDeclarationIdentifier.Id).Exception(e));
            }
        }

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
        
        private void SafeUpdateCdsDeclarationJobTaskToCompletedIfRequired(IEntityIdentifier cdsDeclarationIdentifier, ICdsDeclarationStatusLookup declarationStatus, ICredential credential)
        {
            try
            {
                if (declarationStatus.Id == new Guid("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6") ||
                    declarationStatus.Id == new Guid("F06FA88B-208F-4CA3-81FD-A8F00101BE4C"))
                {
                    var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    jobServiceClient.Credential = credential;
                    jobServiceClient.UpdateCdsDeclarationJobTaskIsCompletedState(cdsDeclarationIdentifier, isCompleted: true);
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

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCdsOfflineImportDeclarationsToUploadToHeliosResponse GetCdsOfflineImportDeclarationsToUploadToHelios(
            GetCdsOfflineImportDeclarationsToUploadToHeliosRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
            {
                var declarations = ServiceFactory.DataWarehouseService.GetCdsOfflineImportDeclarationsToUploadToHelios(request.Credential).ExceptServiceFaults().ToArray();

                var response = new GetCdsOfflineImportDeclarationsToUploadToHeliosResponse
                {
                    CdsDeclaration = declarations
                };

                return response;
            });
        }
        
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCdsDeclarationReportDetailsResponse GetCdsDeclarationReports(GetCdsDeclarationReportDetailsRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
            {
                var response = new GetCdsDeclarationReportDetailsResponse();
                response.SearchResult = ServiceFactory.DataWarehouseService.GetCdsDeclarationReports(request.SearchCriteria, request.Credential).ExceptServiceFaults();

                return response;
            });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetLastTaxNotificationMessageResponse GetLastTaxNotificationMessage(GetLastTaxNotificationMessageRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
                                                 {
                                                     var response = new GetLastTaxNotificationMessageResponse();
                                                     response.MessageNotification = ServiceFactory.DataWarehouseService.GetLastTaxNotificationMessage(request.CdsMovementIdentifier,
                                                                                                                                                       request.
                                                                                                                                                           CdsDeclarationIdentifier,
                                                                                                                                                       request.CdsDeclarationMessageType,
                                                                                                                                                       request.Credential);
                                                     return response;
                                                 });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public UpdateCdsMessageLogActionByMessageIdResponse UpdateCdsMessageLogActionByMessageId(UpdateCdsMessageLogActionByMessageIdRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
            {
                var response = new UpdateCdsMessageLogActionByMessageIdResponse();
                response.CdsMessageLogIdentifier = ServiceFactory.DataWarehouseService.UpdateCdsMessageLogActionByMessageId(request.HeliosMessageId,
                                                                                                                            request.IsTransmitSuccess,
                                                                                                                            request.TransmitFailReason,
                                                                                                                            request.TransmitStatus,
                                                                                                                            request.Credential);
                return response;
            });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public SetHeliosMessageIdOnCdsMessageLogResponse SetHeliosMessageIdOnCdsMessageLog(SetHeliosMessageIdOnCdsMessageLogRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
            {
                var response = new SetHeliosMessageIdOnCdsMessageLogResponse();
                response.CdsMessageLogIdentifier = ServiceFactory.DataWarehouseService.SetHeliosMessageIdOnCdsMessageLog(request.CdsMessageLogIdentifier, request.Id,
                                                                                                                         request.Credential);
                return response;
            });
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetAvailableCdsDeclarationsForCtcMovementResponse GetAvailableCdsDeclarationsForCtcMovement(
            GetAvailableCdsDeclarationsForCtcMovementRequest request)
        {
            return SafeExecuteHelper.Execute(() =>
            {
                var declarations = ServiceFactory.DataWarehouseService
                                           .GetAvailableCdsDeclarationsForCtcMovement(request.CdsMovementIdentifier, null, 1, 100,
                                                                                      request.Credential)
                                           .FilterServiceFaults()
                                           .Select(cd => cd.ToApiDto())
                                           .ToArray();
                return new GetAvailableCdsDeclarationsForCtcMovementResponse
                {
                    AvailableCdsDeclarations = declarations
                };
            });
        }
    }
}
