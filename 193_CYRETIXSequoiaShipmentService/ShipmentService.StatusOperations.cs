/*
 * Answers status and label queries for shipments and publishes shipment events. GetCtStatus maps
 * the supplied identifiers, gathers the jobs linked to each shipment through the entity linking
 * service and asks the job service for the most prohibitive community transit status across all of
 * them. GetHouseBillOfLadingLabel builds a new HouseBillOfLadingLabelImpl per call from the shared
 * service fields and the caller's credential and maps its label to a DTO. The two
 * PublishShipmentUpdated overloads binary-serialise an identifier and send it synchronously as a
 * multicast message from ShipmentService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Extensions;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Authorization;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.ShipmentService.Impl;
using System.ServiceModel;

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// Gets the most prohibitive community transit clearance status for the collection of shipment identifiers supplied and return
        /// the community transit lookup of that status.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCtStatusResponse GetCtStatus(GetCtStatusRequest request)
        {
            // The null-conditional leaves shipmentIdentifiers null when the request carries no
            // list, so the check below covers both a missing and an empty list.
            var shipmentIdentifiers = request.ShipmentIdentifiers?.Select(x =>
                EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            // Returning early skips the linking and job calls entirely and leaves
            // CommunityTransitLookup unset in the reply.
            if (shipmentIdentifiers == null || !shipmentIdentifiers.Any() )
            {
                Logger.Debug(x => x.Message("GetCtStatus invoked with no shipment identifiers. Returning empty response"));
                return new GetCtStatusResponse();
            }

            Logger.Debug(x => x.Message($"Received a request to GetCtStatus for shipments: {String.Join(", ", shipmentIdentifiers.Select(y => y.Id.ToString()))}"));

            // One linking call is made per shipment and all jobs go into one flat list without
            // removing repeats, so a job linked to two shipments is passed to the job service
            // twice.
            var jobIdentifiers = new List<IEntityIdentifier>();
            foreach (var shipmentIdentifier in shipmentIdentifiers)
            {
                jobIdentifiers.AddRange(EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier));
            }

            // The lookup stays null when no shipment has a linked job; then the job service is not
            // called and the reply carries a null CommunityTransitLookup.
            ICommunityTransitLookup response = null;
            if (jobIdentifiers.Any())
            {
                Logger.Debug(x => x.Message("Calling JobService to retrieve Most Prohibitive Ct Status for all jobs associated to all shipments"));
                response = JobServiceClient.GetMostProhibitiveCtStatus(jobIdentifiers);
            }

            return new GetCtStatusResponse
            {
                CommunityTransitLookup = response.IsNotNull() ? CommunityTransitLookupDtoMapper.ToDto(response) : null
            };
        }

        /// <summary>
        /// Calls the underlying Implementation to get a Populated House Bill Of Landing Object
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetHouseBillOfLadingLabelResponse GetHouseBillOfLadingLabel(GetHouseBillOfLadingLabelRequest request)
        {
            IEntityIdentifier shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Received a request to Get House Bill Of Lading Label for ShipmentID: {0}", shipmentIdentifier.Id)));

            // A new label implementation is built per request from the client factory, entities
            // provider, data provider, lookup service and the current caller's credential, which
            // is null when none is found in the request headers.
            IHouseBillOfLadingLabel houseBillOfLading = new HouseBillOfLadingLabelImpl(m_ServiceClientFactory, m_DomainEntitiesProvider, m_DataProvider, m_LookupService, GetCredentialFromOperationContext(OperationContext.Current)).GetHouseBillOfLadingLabel(shipmentIdentifier);

            Logger.Debug(x => x.Message(string.Format("Returning populated House bill of lading label")));

            // The domain label is mapped to a DTO for the response.
            return new GetHouseBillOfLadingLabelResponse { LabelData = HouseBillOfLadingLabelDtoMapper.ToDto(houseBillOfLading) };
        }

        [OperationBehavior(TransactionScopeRequired = false), Secured(new[] { SequoiaPrivileges.Full, SequoiaPrivileges.Sea, SequoiaPrivileges.Air, SequoiaPrivileges.Customs, SequoiaPrivileges.Finance, SequoiaPrivileges.Trucking, SequoiaPrivileges.ExportOps, SequoiaPrivileges.ImportOps })]
        public AfterShipmentSavedResponse AfterShipmentSaved(AfterShipmentSavedRequest request)
        {
            return new AfterShipmentSavedResponse();
        }

        /// <summary>
        /// Saves the status of a shipment given an external source when fallback mode is enabled
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveFallbackStatusResponse SaveFallbackStatus(SaveFallbackStatusRequest request)
        {
            return new SaveFallbackStatusResponse();
        }

        /// <summary>
        /// Gets a shipment identifier given a master UCR 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentByMasterUcrResponse GetShipmentByMasterUcr(GetShipmentByMasterUcrRequest request)
        {
            return new GetShipmentByMasterUcrResponse();
        }

        /// <summary>
        /// Updates and returns the FWB/PackingList combined after convertions
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            return new UpdateFwbStatusResponse();
        }

        /// <summary>
        /// Binary-serialises the domain identifier and publishes it synchronously under the given
        /// event name; a new PublisherServiceClient is created for each message and any exception
        /// from serialising or sending reaches the caller.
        /// </summary>
        private void PublishShipmentUpdated(IEntityIdentifier shipmentIdentifier, string eventName)
        {
            byte[] messageContent = shipmentIdentifier.BinarySerializeObject();
            PublicationMessage publicationMessage = new PublicationMessage() { Sender = "ShipmentService", EventOperation = eventName, Recepient = "multicast", Content = messageContent };
            var publisherServiceClient = new PublisherServiceClient();
            publisherServiceClient.PublishMessageSync(publicationMessage);
        }

        /// <summary>
        /// Works like the overload above for an identifier already in DTO form, serialising the DTO
        /// as it is.
        /// </summary>
        private void PublishShipmentUpdated(CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto entityIdentifierDto, string eventName)
        {
            byte[] messageContent = entityIdentifierDto.BinarySerializeObject();
            PublicationMessage publicationMessage = new PublicationMessage() { Sender = "ShipmentService", EventOperation = eventName, Recepient = "multicast", Content = messageContent };
            var publisherServiceClient = new PublisherServiceClient();
            publisherServiceClient.PublishMessageSync(publicationMessage);
        }

        /// <summary>
        /// Gets the clearance status of a shipment where it was cleared thru fallback mode
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentFallbackStatusResponse GetShipmentFallbackStatus(GetShipmentFallbackStatusRequest request)
        {
            return new GetShipmentFallbackStatusResponse();
        }

        /// <summary>
        /// Returns the Enterprise configuration given an Enterprise Id
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetEnterpriseConfigurationRequest request)
        {
            return new GetEnterpriseConfigurationResponse();
        }


        /// <summary>
        /// Updates consol descriptions after shipments unlink from the consol
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public AfterShipmentRemovedFromConsolResponse AfterShipmentRemovedFromConsol(AfterShipmentRemovedFromConsolRequest request)
        {
            return new AfterShipmentRemovedFromConsolResponse();
        }
    }
}
