namespace CYRETIX.Sequoia.NctsService
{
    #region

    using System;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Server;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts.Lookups;
    using CYRETIX.Sequoia.Common.Domain.Enumerations.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Extensions;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.v10;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Security;
    using CYRETIX.Sequoia.Service.Contracts.TransitManagementService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransitManagementService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Server;
    using CYRETIX.Sequoia.Service.Server.DataProviders;
    using CYRETIX.Sequoia.Service.Server.TransitManagementService.Mappers;
    using v10 = CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts.v10;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Service.Common.DataContracts;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;

    #endregion

    public partial class NctsService : INctsService
    {     
        #region public members

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetNextNctsFallbackSerialNumberResponse GetNextNctsFallbackSerialNumber(GetNextNctsFallbackSerialNumberRequest request)
        {
            var response = m_DataProvider
                .GetNextNctsFallbackSerialNumber();

            return new GetNextNctsFallbackSerialNumberResponse()
            {
                NextSerialNumber = response
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public CreateEuCustomsOfficeResponse CreateEuCustomsOffice(CreateEuCustomsOfficeRequest request)
        {
            var entity = new EuCustomsOffice(request);

            new EuCustomsOfficeService(m_DataProvider, m_DomainEntitiesProvider, GetSession()).Save(entity);
            PublishPubSubEventToInvalidateLookupCache<RenreLioCustomsOffice>();

            return new CreateEuCustomsOfficeResponse { CreatedEuCustomsOfficeIdentifier = entity.Identifier };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public UpdateEuCustomsOfficeResponse UpdateEuCustomsOffice(UpdateEuCustomsOfficeRequest request)
        {
            var euCustomsOfficeService = new EuCustomsOfficeService(m_DataProvider, m_DomainEntitiesProvider, GetSession());
            var persitedEuCustomsOffice = euCustomsOfficeService.GetById((Guid)request.Id);
            persitedEuCustomsOffice.ApplyUpdate(request);

            euCustomsOfficeService.Save(persitedEuCustomsOffice);
            PublishPubSubEventToInvalidateLookupCache<RenreLioCustomsOffice>();

            return new UpdateEuCustomsOfficeResponse { UpdatedEuCustomsOfficeIdentifier = persitedEuCustomsOffice.Identifier };
        }
        
        /// <summary>
        /// Publishes PubSub event to request invalidation of Lookupcache.
        /// Synchronous so that the calling service can determine if PubSub message was successfully sent.
        /// </summary>
        private void PublishPubSubEventToInvalidateLookupCache<TLookupType>() where TLookupType : ISequoiaEntity
        {
            var invalidateMessageLookupCache = new InvalidateCacheArgs(typeof(TLookupType));
            var eventMessageToSend = m_XmlSerialization.SerializeObjectToXml(invalidateMessageLookupCache);
            Logger.Debug(x => x.Message(string.Format("About to publish PubSub event with event name: InvalidateLookupCache for Lookup type: [{0}]", typeof(TLookupType))));
            PublisherService.PublishMessageSync(
                "NctsService", 
                "multicast", 
                eventMessageToSend, 
                "InvalidateLookupCache");
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetEuCustomsOfficeResponse GetEuCustomsOffice(GetEuCustomsOfficeRequest request)
        {
            var euCustomsOfficeService = new EuCustomsOfficeService(m_DataProvider, m_DomainEntitiesProvider, GetSession());
            var requestId = (System.Guid)request.Id;
            return new GetEuCustomsOfficeResponse { EuCustomsOffice = euCustomsOfficeService.GetById(requestId) };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public DeleteEuCustomsOfficeResponse DeleteEuCustomsOffice(DeleteEuCustomsOfficeRequest request)
        {
            var euCustomsOfficeService = new EuCustomsOfficeService(m_DataProvider, m_DomainEntitiesProvider, GetSession());
            var requestIdentifier = (System.Guid)request.Identifier;
            var persitedEuCustomsOffice = euCustomsOfficeService.GetById(requestIdentifier);

            euCustomsOfficeService.Delete(persitedEuCustomsOffice);

            return new DeleteEuCustomsOfficeResponse();
        }
        
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetProfileDescriptionForGuaranteeReferenceResponse GetProfileDescriptionForGuaranteeReference(
            GetProfileDescriptionForGuaranteeReferenceRequest request)
        {
            var response = m_DataProvider.GetProfileDescriptionForGuaranteeReference(
                request.AccessCode, 
                request.ArrivalControlNumber, 
                request.Year);

            return new GetProfileDescriptionForGuaranteeReferenceResponse()
            {
                ProfileDescription = response
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateNctsDeclarationStatusResponse UpdateNctsDeclarationStatus(UpdateNctsDeclarationStatusRequest request)
        {
            var dtoCommandData = new CommandData()
            {
                Action = request.Action,
                ActionMessage = request.ActionMessage,
                ActionDateTime = request.ActionDateTime,
                MessageReference = request.MessageReference,
                RelatedMessageReference = request.RelatedMessageReference,
                AuditUsername = request.AuditUsername,
                AuditWorkstation = request.AuditWorkstation
            };

            m_DataProvider.CreateNctsDeclarationCommand(dtoCommandData);

            return new UpdateNctsDeclarationStatusResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public ToggleNctsDeclarationLockStateResponse ToggleNctsDeclarationLockState(ToggleNctsDeclarationLockStateRequest request)
        {
            var dtoCommandData = new LockCommandData()
            {
                Action = request.Action,
                MessageReference = request.MessageReference,
                AuditUsername = request.AuditUsername,
                AuditWorkstation = request.AuditWorkstation
            };

            m_DataProvider.CreateNctsDeclarationLockCommand(dtoCommandData);

            return new ToggleNctsDeclarationLockStateResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateNctsDeclarationStatusResponse UpdateNctsArrivalStatus(UpdateNctsArrivalStatusRequest request)
        {
            var dtoCommandData = new CommandData()
            {
                Action = request.Action,
                ActionMessage = request.ActionMessage,
                ActionDateTime = request.ActionDateTime,
                MessageReference = request.MessageReference,
                RelatedMessageReference = request.RelatedMessageReference,
                AuditUsername = request.AuditUsername,
                AuditWorkstation = request.AuditWorkstation
            };

            m_DataProvider.CreateNctsArrivalCommand(dtoCommandData);

            return new UpdateNctsDeclarationStatusResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsArrivalResponse GetNctsArrival(GetNctsArrivalRequest request)
        {
            var response = GetArrival(request.ArrivalId);
            
            return new GetNctsArrivalResponse { Arrival = response };
        }

        private INctsArrival GetArrival(Guid arrivalId)
        {
            var response = m_DataProvider.GetNctsArrival(arrivalId);
            var arrivalMapper = new Mappers.ArrivalMapper();

            var arrival = arrivalMapper.MapArrival(response, m_DomainEntitiesProvider, m_LookupService);

            return arrival;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsUnloadingRemarksResponse GetNctsUnloadingRemarks(GetNctsUnloadingRemarksRequest request)
        {
            var response = GetUnloadingRemarks(request.UnloadingRemarksId);

            return new GetNctsUnloadingRemarksResponse { UnloadingRemarks = response };
        }

        private INctsUnloadingRemarks GetUnloadingRemarks(Guid unloadingRemarksId)
        {
            var response = m_DataProvider.GetNctsUnloadingRemarks(unloadingRemarksId);
            var unloadingRemarksMapper = new Mappers.UnloadingRemarksMapper();

            var unloadingRemarks = unloadingRemarksMapper.MapUnloadingRemarks(response, m_DomainEntitiesProvider, m_LookupService);

            return unloadingRemarks;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsArrivalByLocalReferenceNumberResponse GetNctsArrivalByLocalReferenceNumber(GetNctsArrivalByLocalReferenceNumberRequest request)
        {
            var response = m_DataProvider.GetArrivalByLocalReferenceNumber(request.LocalReferenceNumber);
            var arrivalMapper = new Mappers.ArrivalMapper();

            var arrival = arrivalMapper.MapArrival(response, m_DomainEntitiesProvider, m_LookupService);

            return new GetNctsArrivalByLocalReferenceNumberResponse { Arrival = arrival };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetNctsUnloadingRemarksByLocalReferenceNumberResponse GetNctsUnloadingRemarksByLocalReferenceNumber(GetNctsUnloadingRemarksByLocalReferenceNumberRequest request)
        {
            var response = m_DataProvider.GetUnloadingRemarksByLocalReferenceNumber(request.LocalReferenceNumber);
            var unloadingRemarksMapper = new Mappers.UnloadingRemarksMapper();

            var unloadingRemarks = unloadingRemarksMapper.MapUnloadingRemarks(response, m_DomainEntitiesProvider, m_LookupService);

            return new GetNctsUnloadingRemarksByLocalReferenceNumberResponse { UnloadingRemarks = unloadingRemarks };
        }

        #endregion
    }
}
