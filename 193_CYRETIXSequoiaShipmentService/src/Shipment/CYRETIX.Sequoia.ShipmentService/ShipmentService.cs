/*
 * Implements the shipment service operations that move shipments through consolidation,
 * finalisation and closure, plus task lookups and ICS declaration links. Most operations get
 * server parties from ServerPartyProvider.Current by scope string and run use-case objects through
 * them to read and change shipments, DUCRs, MUCRs, PTS locations, tasks and CDS message logs.
 * State changes set or clear ShipmentState flags on the loaded shipment, write it back with
 * UpdateShipmentUseCase, and only then publish update notifications. Finalisation paths reject a
 * shipment that is already Closed, or whose latest message-log id differs from the one in the
 * request, so callers must send the id they last saw.
 */
#region

using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.DebugLogging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Utils;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.Satellite;
using CYRETIX.Sequoia.Service.Common.Satellite.Factories.Prototypes;
using CYRETIX.Sequoia.Service.Contracts.CdsReporting.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.CommonDataStorage;
using CYRETIX.Sequoia.Service.Contracts.LegacyOperationalJobService.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.ManifestService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.UcrBlockService.ServiceContracts;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.ShipmentService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CdsMessageLog;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment.Queries;
    using CYRETIX.Sequoia.Common.Domain.Entities.Task;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Utils.ValueInjecter;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsMessageLog.UseCases;
    using CYRETIX.Sequoia.Server.Client.CtcMovement.UseCases;
    using CYRETIX.Sequoia.Server.Client.ServerParties;
    using CYRETIX.Sequoia.Server.Client.Shipment.UseCases;
    using CYRETIX.Sequoia.Server.Client.UCR.UseCases;
    using CYRETIX.Sequoia.Service.Common.CommonRabbitMq.Documents.Shipment;
    using CYRETIX.Sequoia.Service.Common.CommonRabbitMq.Documents.Task;
    using CYRETIX.Sequoia.Service.Common.RabbitMq.DataContracts.Start;
    using CYRETIX.Sequoia.Service.Common.RabbitMq.Documents.CdsMessageLog;
    using CYRETIX.Sequoia.Service.Common.RabbitMq.Topics;
    using CYRETIX.Sequoia.Service.Contracts.CdsReporting.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransactionCoordinatorService.DataContracts;
    using CYRETIX.Sequoia.Service.RabbitMQ.Clients.Status;
    using ServiceClientUtils = CYRETIX.Sequoia.Service.Common.Satellite.ServiceClientUtils;
    using ShipmentTask =
        CYRETIX.Sequoia.Service.Contracts.CommonDataStorage.ShipmentTask;

    public partial class ShipmentService : IShipmentService
    {
        #region Methods: Public

        /// <summary>
        /// Runs a shipment query on the Shipments party and returns a new, empty
        /// GetFinalisableShipmentsResponse.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [DebugLog]
        public GetFinalisableShipmentsResponse GetFinalisableShipments(GetFinalisableShipmentsRequest request)
        {
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            // The two flags are OR-ed into one ShipmentState value, and that value is the query's
            // only criterion.
            var shipmentQuery = new GetShipmentsByShipmentStatesUseCase.ShipmentQuery(
                ShipmentState.RequireFinalisation | ShipmentState.OutstandingConsolidation);
            var shipments = shipmentClientParty.Execute(new GetShipmentsByShipmentStatesUseCase(shipmentQuery));

            return new GetFinalisableShipmentsResponse();
        }

        /// <summary>
        /// Finalises the shipment found by MUCR. In order, it checks that the shipment exists, is
        /// not Closed and has no newer CDS message. A MUCR closed for amendment then just closes
        /// the shipment. Failed data validation or any CDS rejection marks RequireFinalisation and
        /// returns normally. Otherwise it sets FinalisationPending and publishes the finalise and
        /// shut-down commands. Every failure after the guards gives the same empty response as
        /// success, so callers must read the outcome from shipment state and notifications.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [DebugLog]
        public FinaliseShipmentResponse FinaliseShipment(FinaliseShipmentRequest request)
        {
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var mucrClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Ucr);
            var messageLogClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.CdsMessageLog);

            // If several shipments share this MUCR, FirstOrDefault takes the first one the use
            // case returns.
            var shipment = shipmentClientParty.Execute(new GetShipmentsByMasterUcrUseCase(request.Mucr)).FirstOrDefault();

            if (shipment == null)
            {
                throw new ArgumentException("Invalid. Shipment does not exist.");
            }

            // HasFlag is true whenever the Closed bit is set, even if other state bits are set
            // with it.
            if (shipment.ShipmentState.HasFlag(ShipmentState.Closed))
            {
                throw new InvalidShipmentStateException("Shipment is already closed and locked.");
            }

            // Optimistic check: the request must carry the shipment's current latest message-log
            // id. If a newer CDS message was logged after the caller read the shipment, the ids
            // differ and finalisation is refused.
            if (shipment.LatestMessageLogId != request.LatestMessageLogId)
            {
                throw new OutstandingCdsMessagesException(
                    "Invalid. Cannot finalise shipment, there are outstanding messages.");
            }

            // A MUCR that is not found (null) does not stop finalisation; the code goes on to the
            // validation checks below.
            var mucr = mucrClientParty.Execute(new GetMucrByCodeUseCase(request.Mucr)).FirstOrDefault();
            if (mucr != null && mucr.IsClosedForAmendment)
            {
                // Closed is added with |= so existing flags stay. This path skips validation,
                // commands and notifications.
                shipment.ShipmentState |= ShipmentState.Closed;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));

                return new FinaliseShipmentResponse{};
            }

            // Data validation runs only when the caller asks for it. Finalisation still depends on
            // the CDS rejection check below either way.
            if (request.PerformDataValidation && !shipment.IsFinalisable)
            {
                // The failure is recorded three ways: the RequireFinalisation flag is persisted, a
                // validation-failure notification is published with the reason, and a trade report
                // is sent for the requesting user.
                var reason = "Validation Failed.";
                shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                PublishShipmentValidationFailureUpdated(
                    new ShipmentUpdateNotification
                        {
                            SequoiaShipmentId = shipment.Id, 
                            LocationCode = shipment.LocationCode, 
                            UpdateReason = reason, 
                            PublishSource = this.GetType().Name
                        }, 
                    reason);

                SendFinalisationFailureTradeReport(shipment, request.UserCode, reason);
                return new FinaliseShipmentResponse();
            }

            // Loads every CDS propagation response logged for this shipment. This happens even
            // when PerformDataValidation is false.
            var allCdsMessageLogPropagationResponses =
                messageLogClientParty.Execute(
                    new GetCdsMessageLogPropagationResponsesBySequoiaTypeAndSequoiaIdUseCase(
                        SequoiaType.Shipment,
                        shipment.Id));

            // One Rejected response anywhere in the history is enough to block finalisation. An
            // empty list passes.
            if (allCdsMessageLogPropagationResponses.Any(
                cdsMessageLogPropagationResponse =>
                cdsMessageLogPropagationResponse.ResponseType == CdsMessageLogPropagationResponseType.Rejected))
            {
                var reason = "Validation Failed. Rejection received from CDS. Please see logs for more information.";
                shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                PublishShipmentValidationFailureUpdated(
                    new ShipmentUpdateNotification
                        {
                               SequoiaShipmentId = shipment.Id, 
                               LocationCode = shipment.LocationCode, 
                               UpdateReason = reason, 
                               PublishSource = this.GetType().Name
                        }, 
                    reason);

                SendFinalisationFailureTradeReport(shipment, request.UserCode, reason);
                return new FinaliseShipmentResponse();
            }

            // The state update and both command publishes happen inside one scope. The scope is
            // completed only after both publishes return, so an exception before Complete leaves
            // it uncompleted when it is disposed.
            using (var transactionScope = EnterpriseTransactionProvider.EstablishTransactionScope())
            {
                // State goes from needing finalisation to finalisation pending. For example,
                // RequireFinalisation|OutstandingConsolidation becomes
                // FinalisationPending|OutstandingConsolidation, because &= ~ clears only the
                // RequireFinalisation bit.
                shipment.ShipmentState |= ShipmentState.FinalisationPending;
                shipment.ShipmentState &= ~ShipmentState.RequireFinalisation;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));

                // Builds the finalise command for the Shipment topic. It carries the MUCR, the
                // latest message-log id as text, and both the human and automated user codes.
                var shipmentFinalisationMessage = ServiceClientUtils.CreateMessageObject(
                    EnumValueStringsShipment.CmdEventFinaliseShipmentLowerString);
                shipmentFinalisationMessage.WithPropertyValue(UriKeyStringsShipment.Mucr, shipment.MasterUcr)
                                           .WithPropertyValue(UriKeyStringsShipment.FlatTenantId, string.Empty)
                                           .WithPropertyValue(UriKeyStringsCdsMessageLogService.MessageLogId, shipment.LatestMessageLogId.ToString())
                                           .WithPropertyValue(UriKeyStringsShipment.UserCode, request.UserCode)
                                           .WithPropertyValue(UriKeyStringsTransactionCoordinator.AutomatedUserCode, request.AutomatedUserCode)
                                           .WithAddress(new RabbitMqAddress(topic: TopicTypeGroupNames.Shipment));

                ServiceClientUtils.PublishMessage(shipmentFinalisationMessage);

                // A second, property-less command is addressed to the LegacyOperationalJobService
                // topic.
                var requestShutDownMessage = ServiceClientUtils.CreateMessageObject(
                    EnumValueStringsLegacyOperationalJobService.CmdEventRequestShutDownString);
                requestShutDownMessage.WithAddress(new RabbitMqAddress(topic: ServerTypeGroupNames.LegacyOperationalJobService));

                ServiceClientUtils.PublishMessage(requestShutDownMessage);

                // The notifications below are published after Complete, so they go out only once
                // both commands have been published without error.
                transactionScope.Complete();

                // Neither notification sets UpdateReason. Both identify the shipment by id and
                // location code.
                PublishShipmentUpdated(new ShipmentUpdateNotification
                                           {
                                              LocationCode = shipment.LocationCode, 
                                              SequoiaShipmentId = shipment.Id, 
                                              PublishSource = this.GetType().Name
                                           });
                PublishShipmentReferenceCodeUpdated(new ShipmentUpdateNotification
                                                        {
                                                           LocationCode = shipment.LocationCode, 
                                                           SequoiaShipmentId = shipment.Id, 
                                                           PublishSource = this.GetType().Name
                                                        });
            }

            return new FinaliseShipmentResponse();
        }

        /// <summary>
        /// Removes one DUCR, found by reference, from its consolidation, then returns the shipment
        /// that holds that DUCR. No operation transaction is required. If no shipment holds the
        /// DUCR, the exception is thrown after the dissociation and both notifications have already
        /// run.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public DisassociatePendingShipmentDucrsFromConsolidationResponse DisassociatePendingShipmentDucrsFromConsolidation(DisassociatePendingShipmentDucrsFromConsolidationRequest request)
        {
            var ducrClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Ducrs);
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);

            // If the reference matches several DUCRs, FirstOrDefault takes the first one the use
            // case returns.
            var ducr = ducrClientParty.Execute(new GetDucrsByDucrReferenceUseCase(request.DucrReference)).FirstOrDefault();

            if (ducr == null)
            {
                throw new ArgumentException("Ducr instance must not be null.");
            }

            // A DUCR with no consolidation code is rejected before anything is changed.
            if (string.IsNullOrWhiteSpace(ducr.ConsolidationCode))
            {
                throw new ArgumentException("ConsolidationCode must not be null or whitespace for a Ducr.");
            }

            ducrClientParty.Execute(new DissociateDucrsFromConsolidationUseCase(new[]{ ducr }));

            PublishDucrUpdated(new DucrUpdateNotification
                                   {
                                       LocationCode = ducr.LocationCode,
                                       DucrReference = ducr.Reference,
                                       Source = this.GetType().Name
                                   });
            // The consolidation code comes from the DUCR object loaded before the dissociation
            // call.
            PublishConsolidationUpdated(new ConsolidationUpdateNotification
                                            {
                                                LocationCode = ducr.LocationCode,
                                                ConsolidationCode = ducr.ConsolidationCode,
                                                UpdateReason = "Disassociated from consolidation",
                                                PublishSource = this.GetType().Name
                                            });

            // SingleOrDefault throws InvalidOperationException if more than one shipment holds
            // this DUCR.
            var shipment = shipmentClientParty.Execute(new GetShipmentsByDucrReferenceUseCase(ducr.Reference)).SingleOrDefault();

            if (shipment == null)
            {
                throw new ConsolidationNoShipmentFoundException("DUCR is not associated with any Shipment.", ducr.ConsolidationCode);
            }

            // The shipment is returned as ShipmentToClose, together with the DUCR that was just
            // dissociated.
            var consolidatingShipmentRequest = new DisassociatePendingShipmentDucrsFromConsolidationResponse
                                                       {
                                                           ShipmentToClose = shipment, 
                                                           Ducrs = ducr
                                                       };
            return consolidatingShipmentRequest;
        }

        /// <summary>
        /// Runs after a shipment's MUCR has been closed. It applies the same Closed and message-log
        /// guards as FinaliseShipment, then checks for UCR blocks and after that for DUCR blocks.
        /// If either is found, the shipment is marked RequireFinalisation and TaskConsumed is
        /// reported. If neither is found, the shipment is left unchanged and an unfilled response
        /// is returned.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public AfterShipmentMucrClosedResponse AfterShipmentMucrClosed(AfterShipmentMucrClosedRequest request)
        {
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var ptsClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Pts);
            var ducrClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Ducrs);

            var response = new AfterShipmentMucrClosedResponse();
            // Open tasks are loaded before the shipment lookup, so this query runs even when the
            // shipment turns out not to exist.
            var shipmentTasks =
                shipmentClientParty.Execute(new GetShipmentTasksByShipmentStateUseCase(request.SequoiaShipmentId, TaskState.Open));

            var shipment =
                shipmentClientParty.Execute(new GetShipmentsByIdUseCase(request.SequoiaShipmentId)).SingleOrDefault();

            if (shipment == null)
            {
                throw new InvalidOperationException("Sequoia shipment must not be null.");
            }

            if (shipment.ShipmentState.HasFlag(ShipmentState.Closed))
            {
                throw new InvalidShipmentStateException("Shipment is already closed and locked.");
            }

            if (shipment.LatestMessageLogId != request.MessageLogId)
            {
                throw new OutstandingCdsMessagesException(
                    "Invalid. Cannot finalise shipment, there are outstanding messages.");
            }

            // The UCR block check uses the shipment's own location code. The DUCR block check
            // below uses the active import PTS location code.
            bool ucrBlocksOnShipment = this.DoOutstandingUcrBlocksRefenrecItemsExistOnShipment(
                shipment.LocationCode,
                shipment.Id);

            // TaskConsumed is true only when the shipment has no open tasks. Only the two block
            // paths copy this value into the response.
            bool taskConsumed = (shipmentTasks.Count() == 0);

            if (ucrBlocksOnShipment)
            {
                // On a UCR block, the flag is persisted and published with the UCR-block reason.
                // The DUCR check is then skipped.
                shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                PublishShipmentUpdated(
                    new ShipmentUpdateNotification
                        {
                            SequoiaShipmentId = shipment.Id,
                            LocationCode = shipment.LocationCode,
                            UpdateReason = ShipmentDocument.X1145NonPresenceUcrBlockPresent,
                            PublishSource = this.GetType().Name
                        },
                     ShipmentDocument.X1145NonPresenceUcrBlockPresent);

                response.TaskConsumed = taskConsumed;
                return response;
            }

            var ptsLocations =
                 ptsClientParty.Execute(new GetPtsLocationsByPtsTypeUseCase(PtsType.CtcmImport));

            // Exactly one active CtcmImport location is expected. None gives the ArgumentException
            // below; two or more make SingleOrDefault throw InvalidOperationException.
            var importLocation = ptsLocations.SingleOrDefault(l => l.IsActiveLocation);

            if (importLocation == null)
            {
                throw new ArgumentException("No active import terminal for the shipment");
            }

            // Any returns true as soon as one DUCR block exists for this shipment at the import
            // location.
            bool ducrBlocksOnShipment = ducrClientParty.Execute(new GetDucrBlocksByLocationAndShipmentIdUseCase(importLocation.Code, shipment.Id)).Any();

            if (ducrBlocksOnShipment)
            {
                shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                PublishShipmentUpdated(
                    new ShipmentUpdateNotification
                        {
                            SequoiaShipmentId = shipment.Id,
                            LocationCode = shipment.LocationCode,
                            UpdateReason = ShipmentDocument.X1145NonPresenceDucrBlockPresent,
                            PublishSource = this.GetType().Name
                        },
                    ShipmentDocument.X1145NonPresenceDucrBlockPresent);

                response.TaskConsumed = taskConsumed;
                return response;
            }

            // With no blocks of either kind, the shipment keeps its state and the response keeps
            // its default values.
            return response;
        }

        /// <summary>
        /// Loads the shipment document and the shipment by id, then hands both, with the user code,
        /// to performBusinessLogicForShipmentMucrClose, whose response is returned unchanged.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public CloseShipmentMucrResponse CloseShipmentMucr(CloseShipmentMucrRequest request)
        {
           var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var document = this.GetZenDocument<ShipmentDocument>(EnumValueStringsShipmentDocumentType.Shipment, "Shipments");

            var shipment = shipmentClientParty.Execute(new GetShipmentsByIdUseCase(request.SequoiaShipmentId)).SingleOrDefault();

            if (shipment == null)
            {
                throw new InvalidOperationException("Sequoia shipment must not be null.");
            }

            var closeMasterUcrResponse = this.performBusinessLogicForShipmentMucrClose(request.UserCode, shipment, document);

            return closeMasterUcrResponse;
        }

        /// <summary>
        /// Marks every shipment in the requested MUCR list as RequireFinalisation. A shipment with
        /// outstanding UCR or DUCR blocks at the active import location gets only a
        /// validation-failure notification. Any other shipment also gets ready notifications and a
        /// queued UpdateStatusMessage. If at least one status message was queued, a correct-status
        /// process is run once after the loop and its messages are published.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [DebugLog]
        public UpdateStateForShipmentsResponse UpdateStateForShipments(UpdateStateForShipmentsRequest request)
        {
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var ptsClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Pts);

            var ptsLocations =
                ptsClientParty.Execute(new GetPtsLocationsByPtsTypeUseCase(PtsType.CtcmImport));

            var importLocation = ptsLocations.SingleOrDefault(l => l.IsActiveLocation);

            if (importLocation == null)
            {
                throw new ArgumentException("No active import terminal for the shipment");
            }

            // This transaction collects status messages across all loop iterations. It is read
            // once the loop ends.
            var transaction = new CYRETIXUnComTransaction();

            foreach (var masterUcr in request.MasterUcrs)
            {
                var masterUcrNonPresenceDucrBlockPresent = false;
                var masterUcrNonPresenceUcrBlockPresent = false;
                // An unknown MUCR throws part way through the list, after earlier MUCRs in the
                // request have already been updated and published.
                var shipment = shipmentClientParty.Execute(new GetShipmentsByMasterUcrUseCase(masterUcr)).SingleOrDefault();

                if (shipment == null)
                {
                    throw new ArgumentException("Invalid master UCR.");
                }

                masterUcrNonPresenceUcrBlockPresent = this.DoOutstandingUcrBlocksRefenrecItemsExistOnShipment(importLocation.Code, shipment.Id);
                masterUcrNonPresenceDucrBlockPresent = this.DoOutstandingDucrBlockReferenceItemsExistOnShipment(importLocation.Code, shipment.Id);

                if (masterUcrNonPresenceDucrBlockPresent || masterUcrNonPresenceUcrBlockPresent)
                {
                    shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                    shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                    // A UCR block decides the reason when both kinds are present. UCR only or both
                    // gives "Validation Failed."; DUCR only gives the DUCR text.
                    var reason = masterUcrNonPresenceUcrBlockPresent ? "Validation Failed." : "Non presenece Ducr blocks found.";
                    this.PublishShipmentValidationFailureUpdated(
                        new ShipmentUpdateNotification
                            {
                                SequoiaShipmentId = shipment.Id, 
                                LocationCode = shipment.LocationCode, 
                                UpdateReason = reason, 
                                PublishSource = this.GetType().Name
                            }, 
                        reason);
                }
                else
                {
                    // The same flag is set as in the blocked branch. The branches differ only in
                    // which notifications go out and in the queued status message.
                    shipment.ShipmentState |= ShipmentState.RequireFinalisation;
                    shipmentClientParty.Execute(new UpdateShipmentUseCase(shipment));
                    this.PublishShipmentUpdated(
                        new ShipmentUpdateNotification
                            {
                               SequoiaShipmentId = shipment.Id, 
                               LocationCode = shipment.LocationCode, 
                               UpdateReason = "Shipment MUCR is marked as ready for finalisation", 
                               PublishSource = this.GetType().Name
                            });
                    this.PublishShipmentStatusMessage(
                        new ShipmentUpdateNotification
                            {
                                SequoiaShipmentId = shipment.Id, 
                                LocationCode = shipment.LocationCode, 
                                UpdateReason = "Shipment MUCR is marked as ready for finalisation", 
                                PublishSource = this.GetType().Name
                            }, 
                        UpdateReason.ShipmentMucrBecameFinalisable);

                    var response = new UpdateStatusResponse();
                    // SiteId is the part of the location code before the first underscore. For
                    // example, "LHR_T4" gives "LHR", and a code with no underscore is used whole.
                    var request1 = new UpdateStatusRequest
                                       {
                                          Ucr = shipment.MasterUcr,
                                          UcrType = UcrType.ShipmentUcr,
                                          SiteId = shipment.LocationCode
                                                            .Split('_')
                                                            .First(),
                                          Header =
                                              new CYRETIXUnComBeginDocumentHeader
                                                  {
                                                      UserCode = EnumValueStringsShipment.AutomatedUserCode
                                                  },
                                          Body = new CYRETIXZenStatusMessageElement
                                                     {
                                                        StatusCode = UpdateReason.Ready.ToString()
                                                     },
                                          Source = this.GetType().Name
                                      };
                    // Fill and AddFormattable both receive the shared transaction, so each ready
                    // shipment adds its status update to the batch.
                    response.Fill(transaction, request1);
                    transaction.Messages.AddFormattable(new UpdateStatusMessage(request1));
                }
            }

            // The count stays zero when every MUCR had blocks, and then no correct-status process
            // is started.
            if (transaction.Messages.Count > 0)
            {
                var taskClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Tasks);
                var username = "OperationalJob_Automated";
                // The completion status request is stamped with local DateTime.Now and uses the
                // fixed automated user code and user name. The same user name is passed to the
                // process run and to the publish below.
                var statusRequest = JobProtocols.PrepareResponse(
                    EnumValueStringsStatusService.CorrectStatusJobType,
                    DateTime.Now,
                    EnumValueStringsShipment.AutomatedUserCode,
                    username);

                var response =
                    taskClientParty.Execute(
                        new RunCorrectStatusProcessUseCase(
                            string.Format("{0} with automated usercode", EnumValueStringsStatusService.CorrectStatusJobType),
                            EnumValueStringsStatusService.CorrectStatusProcessType,
                            EnumValueStringsShipment.AutomatedUserCode, 
                            username));
                    ServiceClientUtils.PublishMessagesWithCompletionStatus(response, username, statusRequest);
            }

            // The response is empty; results are reported only through shipment state,
            // notifications and published messages.
            return new UpdateStateForShipmentsResponse();
        }

        /// <summary>
        /// Lists the shipments that could take a CTC movement to a destination PTS location. The
        /// location's identifier selects the candidate shipments. IsInNetworkQueueAvailable reports
        /// whether any candidate already sits at the destination code.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public GetAvailableShipmentsForCtcMovementResponse GetAvailableShipmentsForCtcMovement(GetAvailableShipmentsForCtcMovementRequest request)
        {
            var ptsClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Pts);
            var shipmentClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);

            var response = new GetAvailableShipmentsForCtcMovementResponse();
            var destinationPtsLocation = ptsClientParty.Execute(new GetPtsLocationByCodeUseCase(request.DestinationLoatCode)).SingleOrDefault();

            // A destination that is missing or has a blank identifier is rejected, because the
            // identifier is the only shipment query key here.
            if (destinationPtsLocation == null || string.IsNullOrWhiteSpace(destinationPtsLocation.LocationIdentifier))
            {
                throw new InvalidOperationException("Destination PTS location identifier must not be null or whitespace.");
            }

            var shipmentQuery = new GetShipmentsByCtcmShipmentLocationIdentifierUseCase(destinationPtsLocation.LocationIdentifier);
            var shipments = shipmentClientParty.Execute(shipmentQuery);

            // Location codes are compared with OrdinalIgnoreCase here and in the loop, so "abc"
            // and "ABC" count as the same location.
            response.IsInNetworkQueueAvailable = shipments.Any(s => string.Equals(s.LocationCode, request.DestinationLoatCode, StringComparison.OrdinalIgnoreCase));
            foreach (var shipment in shipments)
            {
                // Skips shipments already at the destination, and shipments that have neither
                // OutstandingConsolidation nor RequireFinalisation. For example, a shipment
                // elsewhere with only Closed set is skipped, while one elsewhere with
                // RequireFinalisation is added.
                if (string.Equals(shipment.LocationCode, request.DestinationLoatCode, StringComparison.OrdinalIgnoreCase)
                    || !(shipment.ShipmentState.HasFlag(ShipmentState.OutstandingConsolidation) || shipment.ShipmentState.HasFlag(ShipmentState.RequireFinalisation)))
                {
                    continue;
                }

                response.AvailableShipments.Add(
                    new CtcMovementShipmentAvailability(shipment.Id, shipment.MasterUcr, shipment.LocationCode, shipment.PtsLocationCode));
            }

            return response;
        }

        /// <summary>
        /// Records a finalisation failure for the shipment found by MUCR. Unlike the other
        /// operations, it works through m_DataProvider directly and has no OperationBehavior or
        /// DebugLog attributes. It writes a state id and the request's message-log id, publishes an
        /// update, then builds a CDS error report. Any exception is logged with the MUCR and
        /// rethrown.
        /// </summary>
        public ProcessShipmentFinalisationFailureResponse ProcessShipmentFinalisationFailure(ProcessShipmentFinalisationFailureRequest request)
        {
            Logger.Debug(x => x.Message("Calling ProcessShipmentFinalisationFailure for shipment with MasterUcr: [{0}]", request.Mucr));

            try
            {
                // 1) Update Shipment.
                var shipmentData = this.m_DataProvider.GetShipmentByMasterUcr(request.Mucr);
                // A missing shipment and a shipment with an empty MasterUcr are treated alike.
                // Both throw, and the catch below logs and rethrows.
                if (string.IsNullOrEmpty(shipmentData != null ? shipmentData.MasterUcr : null))
                {
                    Logger.Error(x => x.Message("Calling ProcessShipmentFinalisationFailure for shipment with null or empty MasterUcr."));
                    throw new NullReferenceException("Master-Ucr not found.");
                }

                // The state is stored as a fixed state id, not by combining ShipmentState flags as
                // the other operations do.
                shipmentData.ShipmentStateId = Guid.Parse("5C2D379A-696A-4C35-90D1-9F4900711996");
                // The request's message-log id becomes the shipment's latest before the record is
                // saved.
                shipmentData.LatestMessageLogId = request.LatestMessageLogId;
                this.m_DataProvider.UpdateShipment(shipmentData);

                // This PublishShipmentUpdated overload takes an entity identifier built from
                // ShipmentId and a reason string, not a ShipmentUpdateNotification.
                var shipmentIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentData.ShipmentId);
                this.PublishShipmentUpdated(
                    shipmentIdentifier,
                    "shipmentFinalisationStateUpdated");

                // 2) Generate CDS report.
                this.GenerateCdsFinalisationErrorReport(request, shipmentData);
            }
            catch (Exception e)
            {
                // The bare throw rethrows the original exception with its stack trace kept, after
                // logging it together with the MUCR.
                Logger.Error(x => x.Message("Caught exception in ProcessShipmentFinalisationFailure for shipment with MasterUcr: [{0}]", request.Mucr).Exception(e));
                throw;
            }

            return new ProcessShipmentFinalisationFailureResponse();
        }

        /// <summary>
        /// Returns the tasks for a MUCR in the requested task state. Each task's fields are copied
        /// into a ShipmentTask contract, and the source task is kept in Task. ToList runs the
        /// projection before the response is returned.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public GetShipmentTasksResponse GetShipmentTasks(GetShipmentTasksRequest request)
        {
            var taskClientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Tasks);
            var shipmentTasks = taskClientParty.Execute(new GetShipmentTasksByMucrUseCase(request.Mucr, request.TaskState));

            return new GetShipmentTasksResponse
                {
                    ShipmentTasks = shipmentTasks.Select(
                        t => new ShipmentTask
                            {
                                Id = t.Id,
                                ShipmentId = t.ShipmentId,
                                TaskType = t.TaskType,
                                Subject = t.Subject,
                                DueDate = t.DueDate,
                                TaskState = t.TaskState,
                                OwnerId = t.OwnerId,
                                CreationReason = t.CreationReason,
                                Parameter = t.Parameter,
                                Mucr = t.Mucr,
                                Description = t.Description,
                                TaskClosedByUser = t.TaskClosedByUser,
                                Task = t
                            })
                                .ToList()
                };
        }

        /// <summary>
        /// Links an ICS declaration to a shipment and returns a LinkIcsDeclarationToShipmentRequest
        /// carrying the filled document, the declaration id, the shipment id and the new link id.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public LinkIcsDeclarationToShipmentRequest LinkIcsDeclarationToShipment(LinkIcsDeclarationToShipmentRequest request)
        {
            var clientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var document = this.GetZenDocument<ShipmentDocument>(EnumValueStringsShipmentDocumentType.Shipment, "Shipments");

            // Single throws InvalidOperationException unless exactly one shipment has this id. The
            // link use case must also return exactly one link.
            var shipment = clientParty.Execute(new GetShipmentsByIdUseCase(request.SequoiaShipmentId)).Single();
            var icsLink = clientParty.Execute(new LinkIcsDeclarationToShipmentUseCase(shipment, request.IcsDeclarationId)).Single();

            document.Fill(shipment);
            var response = new LinkIcsDeclarationToShipmentRequest(document, request.IcsDeclarationId, shipment.Id, icsLink.Id);
            return response;
        }

        /// <summary>
        /// Returns the shipment linked to the declaration. The shipment is null when no link
        /// exists, and SingleOrDefault throws if several shipments are linked.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public GetShipmentLinkedToIcsDeclarationResponse GetShipmentLinkedToIcsDeclaration(GetShipmentLinkedToIcsDeclarationRequest request)
        {
            var clientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var shipment = clientParty.Execute(new GetShipmentLinkedToIcsDeclarationUseCase(request.IcsDeclarationId)).SingleOrDefault();

            return new GetShipmentLinkedToIcsDeclarationResponse(shipment);
        }

        /// <summary>
        /// Removes the link between an ICS declaration and a shipment, and returns the shipment
        /// document filled from the loaded shipment.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [DebugLog]
        public UnlinkIcsDeclarationFromShipmentResponse UnlinkIcsDeclarationFromShipment(UnlinkIcsDeclarationFromShipmentRequest request)
        {
            var clientParty = ServerPartyProvider.Current.GetServerParty(ZenlikeScopeString.Shipments);
            var document = this.GetZenDocument<ShipmentDocument>(EnumValueStringsShipmentDocumentType.Shipment, "Shipments");

            // Single throws unless exactly one shipment has this id, so a missing shipment stops
            // the call before the unlink use case runs.
            var shipment = clientParty.Execute(new GetShipmentsByIdUseCase(request.SequoiaShipmentId)).Single();
            var icsLink = clientParty.Execute(new UnlinkIcsDeclarationFromShipmentUseCase(shipment, request.IcsDeclarationId));

            document.Fill(shipment);
            var response = new UnlinkIcsDeclarationFromShipmentResponse(document);
            return response;
        }
        #endregion
    }
}
