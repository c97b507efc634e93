/*
 * Holds the handlers for closing a shipment's MUCR, setting state on many shipments, paging
 * shipments available for a CTC movement, and assembling a shipment's task list.
 * HandleUpdateStateForShipments updates each shipment row, tells the job service whether the job
 * task is complete, and publishes an event for every shipment in turn. HandleGetShipmentTasks
 * merges consolidation tasks from the consolidation service with the shipment's own tasks from the
 * association data provider. Tasks that carry an ICS declaration are enriched through
 * PopulateIcsTaskStatus before everything is mapped to DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.ShipmentService.Model;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.ShipmentService
{
    /// <summary>
    ///    Implements Shipment service operations
    /// </summary>
    public partial class ShipmentService
    {
        #region Consolidation of a Shipment

        /// <summary>
        ///     Records the MUCR close of a Shipment with a wait period ending 30 seconds after the request.
        /// </summary>
        private CloseShipmentMucrResponse HandleCloseShipmentMucr(CloseShipmentMucrRequest request)
        {
            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received request to CloseShipmentMucr for Shipment with id: [{0}]",
                                        shipmentIdentifier.Id));

            Logger.Debug(x => x.Message("Invoking data provider to Update Shipment MUCR Close Details."));
            // WaitPeriod is local time 30 seconds after this call, so a request at 10:00:00 stores
            // 10:00:30. As an upsert, a repeat request for the same shipment writes a later time.
            m_DataProvider.UpsertShipmentMucrClose(new ShipmentMucrCloseData
                {
                    ShipmentId = shipmentIdentifier.Id,
                    WaitPeriod = DateTime.Now.AddSeconds(30)
                });

            return new CloseShipmentMucrResponse();
        }

        #endregion
        
        /// <summary>
        /// Processes the shipments one at a time: load the row, set the latest message log id,
        /// update the state, set the job task completion flag, then publish. The log text says
        /// "Finalised" whatever state is requested.
        /// </summary>
        private UpdateStateForShipmentsResponse HandleUpdateStateForShipments(UpdateStateForShipmentsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to update shipment(s) to Finalised"));

            // Select is deferred, so each identifier is mapped only when the loop reaches it. A
            // bad identifier therefore throws after earlier shipments have already been updated.
            var shipmentIdentifiers =
                request.ShipmentIdentifiers.Select(x => x.ToDomain(m_DomainEntitiesProvider));
            var shipmentState = request.ShipmentState.ToDomain(m_DomainEntitiesProvider);

            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                Logger.Debug(x => x.Message("Invoking data provider to get shipment by ShipmentID: [{0}]",
                                            shipmentIdentifier.Id));

                var shipment = m_DataProvider.GetShipmentById(shipmentIdentifier.Id);
                shipment.LatestMessageLogId = request.LatestMessageLogId;

                Logger.Debug(x => x.Message("Updating shipment state for ShipmentID: [{0}]", shipmentIdentifier.Id));
                UpdateShipmentState(shipment, shipmentState.Id);
                
                // The completion flag is true only when the requested state equals one fixed id;
                // every other state passes false.
                JobServiceClient.SetCompletionStateOfJobTask(shipmentIdentifier, shipmentState.Id == Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"));
                
                Logger.Debug(x => x.Message("Publishing shipmentStateUpdated pub sub event for ShipmentID: [{0}]", shipmentIdentifier.Id));
                // The event name "shipmentFinalisationStateUpdated" is used for every requested
                // state.
                PublishShipmentUpdated(shipmentIdentifier, "shipmentFinalisationStateUpdated");
            }

            return new UpdateStateForShipmentsResponse();
        }

        /// <summary>
        ///     Gets the Shipments available for a CTC movement
        /// </summary>
        /// <param name="request">Request containing the query and paging key.</param>
        /// <returns>
        ///     The response containing a list of partially populated Shipments - paged, with a flag indicating the last page.
        /// </returns>
        private GetAvailableShipmentsForCtcMovementResponse HandleGetAvailableShipmentsForCtcMovement(
            GetAvailableShipmentsForCtcMovementRequest request)
        {
            Logger.Debug(
                x => x.Message(
                    "Received request to get available Shipments for a CtcMovement - using paging key [{0}]",
                    request.NextPage));

            // The query DTO is converted to a domain query, and the NextPage paging key is passed
            // through unchanged. IsLastPage from the provider tells the caller when to stop.
            IGetAvailableShipmentsForCtcMovementData shipments =
                m_DataProvider.GetAvailableShipmentsForCtcMovement(request.SequoiaQuery.ToDomain(), request.NextPage);

            var response = new GetAvailableShipmentsForCtcMovementResponse();

            var unassignedShipmentsResult = new List<ShipmentForCtcMovementDto>();
            foreach (IShipmentsForCtcMovementData data in shipments.Shipments)
            {
                var shipmentDto = new ShipmentForCtcMovementDto();
                // ValueInjecter's InjectFrom copies properties whose names and types match. A
                // property renamed on either side is left at its default without error.
                shipmentDto.InjectFrom(data);

                unassignedShipmentsResult.Add(shipmentDto);
            }

            response.UnassignedShipments = unassignedShipmentsResult;
            response.IsLastPage = shipments.IsLastPage;

            Logger.Debug(x => x.Message("Returning [{0}] matching shipments", response.UnassignedShipments.Count));

            return response;
        }

        private GetShipmentTasksResponse HandleGetShipmentTasks(GetShipmentTasksRequest request)
        {
            try
            {
                var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
                var shipmentTasks = new List<IConsignmentTaskStatus>();

                Logger.Debug(x => x.Message("Calling Consolidation service client GetConsolidationTasksForShipment for Shipment with Id: [{0}]", shipmentIdentifier.Id));
                // Consolidation tasks are added first, so they come before the shipment's own
                // tasks in the response.
                shipmentTasks.AddRange(ConsolidationServiceClient.GetConsolidationTasksForShipment(shipmentIdentifier));

                Logger.Debug(x => x.Message("Calling Data Provider GetShipmentTasks for Shipment with Id: [{0}]", request.ShipmentIdentifier.EntityId));
                var tasks = m_ShipmentAssociationDataProvider.GetShipmentTasks(request.ShipmentIdentifier.EntityId);

                foreach (IShipmentTaskData consTask in tasks)
                {
                    // The entity is created with the task status id, and Id is set to the same
                    // value again below.
                    var consignmentTaskStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsignmentTaskStatus>(consTask.ShipmentTaskStatusId);

                    // Only tasks with a declaration id cost an extra ICS declaration service call,
                    // one per task.
                    if (consTask.IcsDeclarationId != null)
                    {
                        PopulateIcsTaskStatus(consTask, consignmentTaskStatus);
                    }

                    consignmentTaskStatus.Position = consTask.Position;
                    consignmentTaskStatus.TaskType = consTask.TaskType;
                    consignmentTaskStatus.Id = consTask.ShipmentTaskStatusId;
                    shipmentTasks.Add(consignmentTaskStatus);
                }

                return new GetShipmentTasksResponse()
                    {
                        ShipmentTasks =
                            shipmentTasks.Select(x => x.ToDto()).ToList()
                    };
            }
            catch(Exception ex)
            {
                // The error is logged with the shipment id, and a bare throw rethrows with the
                // original stack trace.
                Logger.Error(x=> x.Message("Unhandled exception whilst calling GetShipmentTasks for shipment with Id: [{0}]", request.ShipmentIdentifier.EntityId).Exception(ex));
                throw;
            }
           
        }
    }
}
