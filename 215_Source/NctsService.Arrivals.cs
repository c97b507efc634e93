namespace CYRETIX.Sequoia.NctsService
{
    #region

    using System;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;

    #endregion

    public partial class NctsService : INctsService
    {     
        #region public members

        // GetNextNctsFallbackSerialNumber: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.FallbacksAndOffices.cs

        // CreateEuCustomsOffice: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.FallbacksAndOffices.cs

        // UpdateEuCustomsOffice: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.FallbacksAndOffices.cs
        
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

        // GetEuCustomsOffice: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // DeleteEuCustomsOffice: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs
        
        // GetProfileDescriptionForGuaranteeReference: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // UpdateNctsDeclarationStatus: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // ToggleNctsDeclarationLockState: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // UpdateNctsArrivalStatus: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // GetNctsArrival: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        private INctsArrival GetArrival(Guid arrivalId)
        {
            var response = m_DataProvider.GetNctsArrival(arrivalId);
            var arrivalMapper = new Mappers.ArrivalMapper();

            var arrival = arrivalMapper.MapArrival(response, m_DomainEntitiesProvider, m_LookupService);

            return arrival;
        }

        // GetNctsUnloadingRemarks: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        private INctsUnloadingRemarks GetUnloadingRemarks(Guid unloadingRemarksId)
        {
            var response = m_DataProvider.GetNctsUnloadingRemarks(unloadingRemarksId);
            var unloadingRemarksMapper = new Mappers.UnloadingRemarksMapper();

            var unloadingRemarks = unloadingRemarksMapper.MapUnloadingRemarks(response, m_DomainEntitiesProvider, m_LookupService);

            return unloadingRemarks;
        }

        // GetNctsArrivalByLocalReferenceNumber: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        // GetNctsUnloadingRemarksByLocalReferenceNumber: another version of this operation (EuCustomsOfficeService, v10 contracts); the one that builds is in NctsService.StatusAndArrivals.cs

        #endregion
    }
}
