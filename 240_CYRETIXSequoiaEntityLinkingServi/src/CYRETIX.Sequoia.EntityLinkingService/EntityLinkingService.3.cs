#region Auto Generated Code

using PostSharp.Aspects;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Diagnostics.CodeAnalysis;

#endregion Auto Generated Code

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region IEntityLinkingService

        private GetDeliveryNoteForJobResponse GetDeliveryNoteForJob2(GetDeliveryNoteForJobRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to GetDeliveryNoteForJob with JobID: [{0}]", request.EntityIdentifier.EntityId));

            #endregion Instrumenting code

            var deliveryNoteId = m_DataProvider.GetDeliveryNoteForJob(request.EntityIdentifier.EntityId);

            if (deliveryNoteId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No DeliveryNote could be found associated to Job with ID [{0}]", request.EntityIdentifier.EntityId));

                #endregion Instrumenting code

                return new GetDeliveryNoteForJobResponse();
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("Found a delivery note associated to the Job with DeliveryNoteID: [{0}]." + "Calling GetDeliveryNote On TransportationServiceClient to get delivery note", deliveryNoteId));

            #endregion Instrumenting code

            var deliveryNoteIdentifier = 
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                    m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Transportation.IDeliveryNote>(deliveryNoteId));

            var deliveryNote = TransportationServiceClient.GetDeliveryNote(deliveryNoteIdentifier);
            
            return new GetDeliveryNoteForJobResponse
                       {
                           // May be null, however thats ok since its up to the responsibility of 
                           // the client to handle this like they did the DataProvider implementation.
                           DeliveryNote = deliveryNote != null
                                              ? CYRETIX.Sequoia.Service.Contracts
                                                       .TransportationService.Mappers.DeliveryNoteDtoMapper.ToDto(deliveryNote)
                                              : null
                       };
        }

        private GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote2(GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to retrieve associated QuanebexInventoryIdentifier for CollectionNote ID: [{0}]", request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var quanebexInventoryId = m_DataProvider.GetQuanebexInventoryIdentifierRelatedToCollectionNote(request.CollectionNoteIdentifier.EntityId);

            if (quanebexInventoryId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No matching QuanebexInventory found linked to CollectionNoteID: [{0}]", request.CollectionNoteIdentifier.EntityId));

                #endregion Instrumenting code

                return null;
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("A matching QuanebexInventory with ID: [{0}] was found linked to CollectionNoteID: [{1}]", quanebexInventoryId, request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var sequoiaQuanebexInventoryEntity =
                m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Quanebex.IQuanebexInventory>(quanebexInventoryId);

            return new GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse()
                       {
                           EntityIdentifier =
                               CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDto(
                                   m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                                       sequoiaQuanebexInventoryEntity))
                       };
        }

        private GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote2(GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to retrieve associated AgentInventoryIdentifier for CollectionNote ID: [{0}]", request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var agentInventoryId = m_DataProvider.GetAgentInventoryIdentifierRelatedToCollectionNote(request.CollectionNoteIdentifier.EntityId);

            if (agentInventoryId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No matching AgentInventory found linked to CollectionNoteID: [{0}]", request.CollectionNoteIdentifier.EntityId));

                #endregion Instrumenting code

                return null;
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("A matching AgentInventory with ID: [{0}] was found linked to CollectionNoteID: [{1}]", agentInventoryId, request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var sequoiaQuanebexInventoryEntity =
                m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.AgentInventory.IAgentInventory>(agentInventoryId);

            return new GetAgentInventoryIdentifierRelatedToCollectionNoteResponse()
            {
                EntityIdentifier =
                    CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDto(
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                            sequoiaQuanebexInventoryEntity))
            };
        }

        #endregion IEntityLinkingService
    }
}
