/*
 * Handles a reported finalisation failure for a consolidation, and returns the task list of a
 * consolidation either directly or through a shipment linked to it. The failure path finds the
 * newest consolidation with the given MUCR, moves it to a fixed failure state through
 * UpdateConsolidationState and publishes its identifier. It then calls
 * GenerateCdsFinalisationErrorReport and passes every linked shipment to UpdateAssociatedShipments
 * with a fixed state. Both task queries turn task rows into task-status entities the same way. The
 * shipment variant first resolves the linked consolidation through the entity linking client and
 * drops tasks not flagged to show on shipments.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public partial class ConsolidationService : IConsolidationService
    {
        #region Methods
        #region Consolidation Finalisation Monitor Process State Machine Methods

        [EventRaiser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public ProcessConsolidationFinalisationFailureResponse ProcessConsolidationFinalisationFailure(ProcessConsolidationFinalisationFailureRequest request)
        {
            // Single quotes in the MUCR are doubled before it goes inside the quoted literal, so a
            // value such as O'B becomes O''B and the literal still ends in the right place.
            var query = new SequoiaQuery($"WHERE MasterUcr = '{request.Mucr?.Replace("'", "''")}'");
            Logger.Debug(
                x => x.Message("Calling data provider to GetConsolidations for Consolidation with Mucr: [{0}]",
                    request.Mucr));
            var cosolidationsFound = m_DataProvider.GetConsolidations(query);
            // An empty result is a hard error: it is logged with the where clause, and an
            // InvalidOperationException stops the process before any state is changed.
            if (!cosolidationsFound.Any())
            {
                Logger.Error(
                    x => x.Message("Request to get Consolidations using where clause [{0}] returned no results",
                    query));
                throw new InvalidOperationException("No Consolidations exists matching with Mucr: " +
                                                    request.Mucr);
            }

            // Several rows may share a MUCR, and only the one with the latest ModifiedOn, or
            // CreatedOn where it was never modified, is updated. For example, a row modified at
            // 10:00 loses to a row created at 11:00 and never modified.
            var consolidationToUpdate =
                cosolidationsFound.OrderByDescending(x => x.ModifiedOn ?? x.CreatedOn).First();

            // The message log id is set on the row before the state update, so it is on the object
            // that UpdateConsolidationState hands to the data provider.
            consolidationToUpdate.LatestMessageLogId = request.LatestMessageLogId;
            var consolidationStateValidationFailure = new Guid("8D4FC265-A528-45A4-8EB0-9F49007145BB");

            // UpdateConsolidationState saves the row and stamps ModifiedOn. It sets
            // MasterUcrCloseDateTime only for a different state id, so here the close time keeps
            // its value.
            UpdateConsolidationState(consolidationToUpdate, consolidationStateValidationFailure);

            Logger.Debug(
                x =>
                    x.Message(
                        "Calling publication service to publish 'consolidationFinalisationStateUpdated' event for Consolidation with id: [{0}]",
                        consolidationToUpdate.ConsolidationId));

            // The event carries the binary-serialised domain identifier, not the row. The same
            // identifier is reused below to find the linked shipments.
            var consolidationIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidationToUpdate.ConsolidationId);
            var identifierData = Utilities.BinarySerializeObject(consolidationIdentifier);
            this.PublishPublicationMessage(identifierData, "consolidationFinalisationStateUpdated");

            // The report is generated from the request and the already updated row, after the
            // event has been published.
            GenerateCdsFinalisationErrorReport(request, consolidationToUpdate);

            var consignmentStatusId = Guid.Parse("5C2D379A-696A-4C35-90D1-9F4900711996"); 
            // Linked shipments are updated as the consolidation's ModifiedBy user, falling back to
            // CreatedBy, and with the same message log id as the consolidation.
            UpdateAssociatedShipments(consolidationIdentifier, consignmentStatusId, consolidationToUpdate.ModifiedBy ?? consolidationToUpdate.CreatedBy, request.LatestMessageLogId);
            
            // Create a response
            var response = new ProcessConsolidationFinalisationFailureResponse();

            // return the response
            return response;
        }
        #endregion

        #region Consolidation Task Methods

        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationTasksResponse GetConsolidationTasks(GetConsolidationTasksRequest request)
        {
            // The DTO identifier is turned into a domain identifier first so that its Id can be
            // passed to the association data provider.
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(
                "Processing request to get consolidation tasks associated to consolidation ID: [{0}]",
                consolidationIdentifier.Id));

            // Tasks keep the order the provider returns them in; an empty list gives a response
            // with an empty task list.
            IList<IConsolidationTaskData> consolidationTasksFound = m_ConsolidationAssociationDataProvider.GetConsolidationTasks(consolidationIdentifier.Id);

            var consolidationTasks = new List<IConsignmentTaskStatus>();

            foreach (var consolidationTask in consolidationTasksFound)
            {
                // Each task-status entity is created with the row's task-status id; ICS details
                // are filled in only for tasks tied to an ICS declaration.
                var consignmentTaskStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentTaskStatus>(consolidationTask.ConsolidationTaskStatusId);

                if (consolidationTask.IcsDeclarationId.HasValue)
                {
                    PopulateIcsTaskStatus(consolidationTask, consignmentTaskStatus);
                }

                // Position, type and id are assigned after the ICS details, so these three values
                // always come from the task row, whatever PopulateIcsTaskStatus sets.
                consignmentTaskStatus.Position = consolidationTask.Position;
                consignmentTaskStatus.TaskType = consolidationTask.TaskType;
                consignmentTaskStatus.Id = consolidationTask.ConsolidationTaskStatusId;

                consolidationTasks.Add(consignmentTaskStatus);
            }

            return new GetConsolidationTasksResponse
            {
                ConsignmentTasks = consolidationTasks.Select(ConsignmentTaskStatusDtoMapper.ToDto).ToList()
            };
        }

        [EventRaiser]
        [RunAsSequoiaUser]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationTasksForShipmentResponse GetConsolidationTasksForShipment(
            GetConsolidationTasksForShipmentRequest request)
        {
            Logger.Debug(
                x =>
                    x.Message(
                        "Processing request to get consolidation tasks for shipment with ID: [{0}]",
                        request.ShipmentIdentifier.EntityId));

            IEntityIdentifier shipmentIdentifier =
                EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(
                x =>
                    x.Message(
                        "Invoking entity linking service to get consolidation identifier associated to shipment with ID: [{0}]",
                        shipmentIdentifier.Id));

            // A null identifier means the shipment is not linked to a consolidation; the method
            // then logs this and returns a response whose task list is left at its default.
            IEntityIdentifier consolidationIdentifier = EntityLinkingServiceClient.GetConsolidationAssociatedToShipment(shipmentIdentifier);

            if (consolidationIdentifier == null)
            {
                Logger.Debug(
                    x =>
                        x.Message(
                            "Shipment with ID: [{0}] is not linked to a consolidation. No consignment tasks to return",
                            shipmentIdentifier.Id));

                return new GetConsolidationTasksForShipmentResponse();
            }

            Logger.Debug(
                x =>
                    x.Message(
                        "Found consolidation with ID: [{0}] associated to shipment ID: [{1}]. Processing request to get consolidation tasks for shipment",
                        consolidationIdentifier.Id, shipmentIdentifier.Id));

            IList<IConsolidationTaskData> consolidationTasksFound =
                m_ConsolidationAssociationDataProvider.GetConsolidationTasks(consolidationIdentifier.Id);

            var consolidationTasks = new List<IConsignmentTaskStatus>();

            foreach (var consolidationTask in consolidationTasksFound)
            {
                // Tasks not flagged ShouldShowOnShipment are skipped, so the shipment sees a
                // subset of what GetConsolidationTasks returns for the same consolidation; the
                // rest of the loop matches that method.
                if (!consolidationTask.ShouldShowOnShipment)
                {
                    continue;
                }

                var consignmentTaskStatus =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentTaskStatus>(
                        consolidationTask.ConsolidationTaskStatusId);

                if (consolidationTask.IcsDeclarationId.HasValue)
                {
                    PopulateIcsTaskStatus(consolidationTask, consignmentTaskStatus);
                }

                consignmentTaskStatus.Position = consolidationTask.Position;
                consignmentTaskStatus.TaskType = consolidationTask.TaskType;
                consignmentTaskStatus.Id = consolidationTask.ConsolidationTaskStatusId;

                consolidationTasks.Add(consignmentTaskStatus);
            }

            return new GetConsolidationTasksForShipmentResponse
            {
                ConsignmentTasks = consolidationTasks.Select(ConsignmentTaskStatusDtoMapper.ToDto).ToList()
            };
        }

        #endregion
        #endregion Methods
    }
}
