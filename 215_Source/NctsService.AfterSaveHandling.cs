/*
 * Service operations around NCTS declarations, arrivals and movements: a status read, a lookup of
 * the entities linked to a movement, and after-save steps that set a movement's type. The status
 * read queries declarations directly through a persistence manager. The linked-entity read calls
 * the entity-linking service client. The after-save steps read and update the movement through the
 * data provider, and each time they change its type they publish a multicast nctsMovementUpdated
 * event carrying the movement's identifier.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.NctsService
{
    // the class attributes ([WorkerThreadPoolBehavior], [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)], [ServiceBoundaryErrorHandler]) stand once, in NctsService.cs
    public partial class NctsService : INctsService
    {
        /// <summary>
        /// Finds the declaration that is not deleted and whose movement has the requested local
        /// reference. It returns the status description, the LRN and the movement reference. If no
        /// declaration is found, a NctsDeclarationNotFoundFault reaches the caller.
        /// </summary>
        public GetDeclarationStatusResponse GetDeclarationStatus(GetDeclarationStatusRequest request)
        {
            var persistenceManager = m_PersistenceManagerFactory.CreatePersistenceManager();
            var localReferenceNumber = request.LocalReferenceNumber;
            Logger.Debug(x => x.Message("Received a request to retrieve Ncts Declaration Status for LRN: [{0}]", localReferenceNumber));

            var query = new RdbQuery(typeof(NctsDeclaration));
            query.AddClause(NctsDeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            // The subquery keeps only declarations whose related NctsMovement has LocalReference
            // equal to the requested LRN.
            query.AddSubquery(EntityRelations.NctsMovement_NctsDeclaration).AddClause(NctsMovementDataRow.LocalReferenceEntityColumn, EntityQueryOp.EQ, localReferenceNumber);
            
            var declaration = persistenceManager.GetEntity<NctsDeclaration>(query);

            // A missing declaration is detected with IsBusinessObjectNull, not with a null
            // reference test.
            if(declaration.IsBusinessObjectNull())
            {
                Logger.Info(x => x.Message("No declaration found for LRN: [{0}]. Throwing Fault exception", localReferenceNumber));
                throw new FaultException<NctsDeclarationNotFoundFault>(new NctsDeclarationNotFoundFault(), string.Format("Declaration with LocalReferenceNumber [{0}] was not found", localReferenceNumber));
            }
            Logger.Debug(x => x.Message("Found a declaration for LRN: [{0}], returning mapped Declaration Status", localReferenceNumber));

            // The status entity takes the declaration's ID as its own identifier, and the LRN
            // returned is the one from the request.
            var nctsDeclarationStatus = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationStatus>(declaration.NctsDeclarationID);
            nctsDeclarationStatus.DeclarationStatus = declaration.StatusDescription;
            nctsDeclarationStatus.LocalReferenceNumber = localReferenceNumber;
            nctsDeclarationStatus.MovementReferenceNumber = declaration.MovementReference;

            return new GetDeclarationStatusResponse { DeclarationStatus = NctsDeclarationStatusDtoMapper.ToDto(nctsDeclarationStatus) };
        }

        /// <summary>
        /// Asks the entity-linking service for the declaration, the arrival and the unloading
        /// remarks linked to the movement, in that order. Each one found is added to the list.
        /// </summary>
        public GetNctsMovementAssociatedEntitiesResponse GetNctsMovementAssociatedEntities(GetNctsMovementAssociatedEntitiesRequest request)
        {
            var nctsMovementEntityIdentifier = request.NctsMovementIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to retrieve Ncts Movement Associated Entities Identifiers for Ncts Movement ID: [{0}]", nctsMovementEntityIdentifier.Id));

            var nctsServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            var nctsDeclarationEntityIdentifier = nctsServiceClient.GetNctsDeclarationAssociatedToNctsMovement(nctsMovementEntityIdentifier);
            var nctsArrivalEntityIdentifier = nctsServiceClient.GetNctsArrivalAssociatedToNctsMovement(nctsMovementEntityIdentifier);
            var nctsUnloadingRemarksEntityIdentifier = nctsServiceClient.GetNctsUnloadingRemarksAssociatedToNctsMovement(nctsMovementEntityIdentifier);

            var nctsMovementAssociatedEntityDtos = new List<EntityIdentifierDto>();
            
            if(null != nctsDeclarationEntityIdentifier)
                nctsMovementAssociatedEntityDtos.Add(nctsDeclarationEntityIdentifier.ToDto());
            
            if(null != nctsArrivalEntityIdentifier)
                nctsMovementAssociatedEntityDtos.Add(nctsArrivalEntityIdentifier.ToDto());
            
            if(null != nctsUnloadingRemarksEntityIdentifier)
                nctsMovementAssociatedEntityDtos.Add(nctsUnloadingRemarksEntityIdentifier.ToDto());

            var response = new GetNctsMovementAssociatedEntitiesResponse();
            // When none of the three is found, NctsMovementIdentifiers is left unset rather than
            // set to an empty list.
            if(nctsMovementAssociatedEntityDtos.Any())
                response.NctsMovementIdentifiers = nctsMovementAssociatedEntityDtos;
            
            return response;
        }

        /// <summary>
        /// Sets the type of a saved declaration's movement to Declaration only while the type is
        /// still None. A movement with a type already set is left unchanged. A missing movement is
        /// logged and an empty response is returned.
        /// </summary>
        public AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            var nctsDeclarationIdentifier = request.NctsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing AfterDeclarationSaved method for NctsDeclarationId: [{0}]. About to invoke data provider to GetNctsMovementFromDeclaration", nctsDeclarationIdentifier.Id));
            var nctsMovement = m_DataProvider.GetNctsMovementFromDeclaration(nctsDeclarationIdentifier.Id);

            if(null == nctsMovement)
            {
                Logger.Error(x => x.Message("Unable to find an Ncts Movement associated with NctsDeclarationID: [{0}]", nctsDeclarationIdentifier.Id));
                return new AfterDeclarationSavedResponse();
            }

            // Only None is changed here, so a movement already marked Arrival stays Arrival in
            // this method.
            if(nctsMovement.MovementType == (int)NctsMovementType.None)
            {
                Logger.Debug(x => x.Message("Identified that the Ncts Movement type has not yet been set on NctsMovementID: [{0}]. Setting MovementType to 'Declaration'", nctsDeclarationIdentifier.Id));
                
                nctsMovement.MovementType = (int)NctsMovementType.Declaration;
                
                // The event is published only after the update has been saved.
                m_DataProvider.UpdateNctsMovement(nctsMovement);

                // The payload is the movement identifier as a DTO, which
                // PublishMulticastPubSubEvent binary-serialises and sends synchronously.
                PublishMulticastPubSubEvent(m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(nctsMovement.NctsMovementId).ToDto(), "nctsMovementUpdated");
            }

            return new AfterDeclarationSavedResponse();
        }

        /// <summary>
        /// Moves the arrival's movement from None to Arrival, or from Declaration to
        /// DeclaredAndArrived. Each change is saved and published as its own event.
        /// </summary>
        public AfterArrivalSavedResponse AfterArrivalSaved(AfterArrivalSavedRequest request)
        {
            var nctsArrivalIdentifier = request.NctsArrivalIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing AfterArrivalSaved method for NctsDeclarationId: [{0}]. About to invoke data provider to GetNctsMovementFromDeclaration", nctsArrivalIdentifier.Id));
            var nctsMovement = m_DataProvider.GetNctsMovementFromArrival(nctsArrivalIdentifier.Id);

            if(null == nctsMovement)
            {
                Logger.Error(x => x.Message("Unable to find an Ncts Movement associated with NctsArrivalID: [{0}]", nctsArrivalIdentifier.Id));
                return new AfterArrivalSavedResponse();
            }

            if(nctsMovement.MovementType == (int)NctsMovementType.None)
            {
                Logger.Debug(x => x.Message("Identified that the Ncts Movement type has not yet been set on NctsMovementID: [{0}]. Setting MovementType to 'Arrival'", nctsArrivalIdentifier.Id));
                nctsMovement.MovementType = (int)NctsMovementType.Arrival;
                m_DataProvider.UpdateNctsMovement(nctsMovement);

                PublishMulticastPubSubEvent(m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(nctsMovement.NctsMovementId).ToDto(), "nctsMovementUpdated");
            }

            // This check runs after the None branch, but a movement just set to Arrival cannot
            // match Declaration, so each call makes at most one change. For example, Declaration
            // becomes DeclaredAndArrived with one update and one event, while None becomes Arrival
            // only.
            if(nctsMovement.MovementType == (int)NctsMovementType.Declaration)
            {
                Logger.Debug(x => x.Message("Identified that the Ncts Movement type was set as 'Declaration' for NctsMovementID: [{0}]. Updating MovementType to 'DeclaredAndArrived'", nctsArrivalIdentifier.Id));
                nctsMovement.MovementType = (int)NctsMovementType.DeclaredAndArrived;
                m_DataProvider.UpdateNctsMovement(nctsMovement);

                PublishMulticastPubSubEvent(m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(nctsMovement.NctsMovementId).ToDto(), "nctsMovementUpdated");
            }

            return new AfterArrivalSavedResponse();
        }
    }
}
