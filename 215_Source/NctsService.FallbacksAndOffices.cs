/*
 * Serves NCTS record searches, transit status lookups, fallback profile data and serial numbers,
 * and the creation and update of EU customs offices. Reads go to m_DataProvider and are mapped to
 * DTOs, sometimes through domain objects. Customs office writes map the DTO to a domain object and
 * then to a data record. They stamp the user from the WCF operation context, save through the data
 * provider, and then publish an event that invalidates the customs office lookup cache. Creation
 * rejects a reference that already exists before anything is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Domain.DataImplementationClasses;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using Omu.ValueInjecter;

// @CodeCop.Exclude: EscalatedCodingRules -- this class has numerous opportunities to be preceeded by a double line.

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        public FindMatchingRecordsResponse FindMatchingRecords(FindMatchingRecordsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to find NCTS records - using NCTS movement Id [{0}]", request.NctsMovementId));
            // NctsRecords starts as an empty list, so zero matches still return a non-null
            // collection.
            FindMatchingRecordsResponse response = new FindMatchingRecordsResponse { NctsRecords = new List<NctsFindDto>() };

            // The query DTO is converted to domain and passed with the movement id. Two passes
            // then map each record data to domain and domain to DTO, keeping the provider's order.
            IList<INctsFindData> matchingRecords = m_DataProvider.GetMatchingRecords(request.Query.ToDomain(), request.NctsMovementId);

            IList<INctsFind> domainLevelCollection = new List<INctsFind>();
            Logger.Debug(x => x.Message("Mapping matched records from data to domain "));
            foreach (INctsFindData matchedRecordsData in matchingRecords)
            {
                INctsFind domainLevelNctsFind = matchedRecordsData.ToDomain(m_DomainEntitiesProvider);
                domainLevelCollection.Add(domainLevelNctsFind);
            }

            Logger.Debug(x => x.Message("Mapping matched records from domain to dto "));

            foreach (INctsFind domainLevelNctsFind in domainLevelCollection)
            {
                NctsFindDto dataTransferNctsFindDto = domainLevelNctsFind.ToDto();
                response.NctsRecords.Add(dataTransferNctsFindDto);
            }

            Logger.Debug(x => x.Message("Returning [{0}] matching NCTS records", response.NctsRecords.Count));
            return response;
        }

        public GetNctsTransitStatusResponse GetNctsTransitStatus(GetNctsTransitStatusRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get NCTS Transit Status"));

            // Exactly one of LRN and MRN must be non-empty, and both set or both empty throws
            // InvalidOperationException before the data provider is called. For example, LRN set
            // and MRN empty passes, and the provider then receives the empty MRN alongside the
            // LRN.
            if (!string.IsNullOrEmpty(request.LocalReferenceNumber) && !string.IsNullOrEmpty(request.MovementReferenceNumber))
            {
                throw new InvalidOperationException(string.Format("Both Local Reference Number [{0}] and Movement Reference Number [{1}] have been set. This should not be possible", request.LocalReferenceNumber, request.MovementReferenceNumber));
            }

            if (string.IsNullOrEmpty(request.LocalReferenceNumber) && string.IsNullOrEmpty(request.MovementReferenceNumber))
            {
                throw new InvalidOperationException("Neither Local Reference Number or Movement Reference Number have been set. This should not be possible");
            }

            Logger.Debug(x => x.Message("About to invoke data provider to get NCTS Transit Status"));

            INctsTransitStatusData transitStatusData = m_DataProvider.GetNctsTransitStatus(request.LocalReferenceNumber, request.MovementReferenceNumber);
            // A missing status row reaches the client as a typed NctsMovementNotFoundFault, not an
            // empty response.
            if (transitStatusData == null)
            {
                throw new FaultException<NctsMovementNotFoundFault>(new NctsMovementNotFoundFault());
            }

            return new GetNctsTransitStatusResponse
                       {
                           TransitStatus = transitStatusData.TransitStatus,
                           LocalReferenceNumber = transitStatusData.LocalReferenceNumber,
                           MovementReferenceNumber = transitStatusData.MovementReferenceNumber
                       };
        }

        /// <summary>
        /// Returns an empty response without querying when no profile description is given, and
        /// also when the provider finds no fallback for it. Otherwise the data record is mapped to
        /// a DTO with the lookup service.
        /// </summary>
        public GetNctsFallbackForProfileResponse GetNctsFallbackForProfile(GetNctsFallbackForProfileRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get NCTS Fallback data"));

            if (string.IsNullOrEmpty(request.ProfileDescription))
            {
                return new GetNctsFallbackForProfileResponse();
            }

            INctsProfileFallbackData returnedFallback = m_DataProvider.GetNctsFallbackForProfile(request.ProfileDescription);

            return returnedFallback != null 
                       ? new GetNctsFallbackForProfileResponse { NctsProfileFallback = returnedFallback.ToDto(m_LookupService) } 
                       : new GetNctsFallbackForProfileResponse();
        }

        /// <summary>
        /// The serial number comes entirely from the data provider, keyed by the profile's entity
        /// id; this method only wraps it in the response.
        /// </summary>
        public GetNextNctsFallbackSerialNumberResponse GetNextNctsFallbackSerialNumber(GetNextNctsFallbackSerialNumberRequest request)
        {
            return new GetNextNctsFallbackSerialNumberResponse
                       {
                           SerialNumber = m_DataProvider.GetNextNctsFallbackSerialNumber(request.ProfileIdentifier.EntityId)
                       };
        }

        /// <summary>
        /// Order matters here. The reference is checked first, so a duplicate throws
        /// CustomsOfficeReferenceMustBeUniqueFault before any record is built or saved. The record
        /// is then built with the caller as creator and saved, and only after a successful save is
        /// the cache invalidation published. The Guid returned by the save becomes the entity
        /// identifier in the response.
        /// </summary>
        public CreateEuCustomsOfficeResponse CreateEuCustomsOffice(CreateEuCustomsOfficeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to create new EU Customs Office."));
            IEuCustomsOffice euCustomsOffice = request.EuCustomsOffice.ToDomain(m_DomainEntitiesProvider);

            if (DoesEuCustomsOfficeExist(euCustomsOffice.CustomsOfficeReference))
            {
                Logger.Debug(x => x.Message("EU Customs Office to create reference:[{0}] is not unique. The record will not be created.", euCustomsOffice.CustomsOfficeReference));
                throw new FaultException<CustomsOfficeReferenceMustBeUniqueFault>(new CustomsOfficeReferenceMustBeUniqueFault(), new FaultReason("Reference must be unique."));
            }

            Logger.Debug(x => x.Message("Getting User credentials from operation context."));
            ICredential userCredential = GetCredentialFromOperationContext(OperationContext.Current);

            Logger.Debug(x => x.Message("Mapping to data object."));
            IEuCustomsOfficeData euOfficeData = CreateEuOfficeDataFromDomain(euCustomsOffice, userCredential);

            Logger.Debug(x => x.Message("Calling DataProvider to save EU Customs Office with the reference:[{0}].", euCustomsOffice.CustomsOfficeReference));
            Guid euOfficeId = m_DataProvider.SaveEuCustomsOffice(euOfficeData);

            Logger.Debug(x => x.Message("New EU office is created with the Id:[{0}]", euOfficeId));

            Logger.Debug(x => x.Message("Invalidating EuCustomsOfficeLookup cache."));
            // Published after the save, so a save that throws sends no event.
            PublishPubSubEventToInvalidateLookupCache<Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup>();

            return new CreateEuCustomsOfficeResponse
                       {
                           EuCustomsOfficeIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEuCustomsOffice>(euOfficeId).ToDto()
                       };
        }

        /// <summary>
        /// Builds a data record from the request. The id comes from the DTO's EuCustomsOfficeId,
        /// modified-by and modified-on come from the caller and the clock, and empty references are
        /// normalised as on create. There is no existence check as in creation, and the value
        /// returned by the save is not used.
        /// </summary>
        public UpdateEuCustomsOfficeResponse UpdateEuCustomsOffice(UpdateEuCustomsOfficeRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to update an Eu Customs office"));
            IEuCustomsOffice euCustomsOffice = request.EuCustomsOffice.ToDomain(m_DomainEntitiesProvider);

            // Set explicitly after mapping, so the domain object, and the record injected from it,
            // carry the existing office's id.
            euCustomsOffice.Id = request.EuCustomsOffice.EuCustomsOfficeId;

            // set additional properties for data object
            IEuCustomsOfficeData euCustomsOfficeData = new EuCustomsOfficeData();
            euCustomsOfficeData.InjectFrom(euCustomsOffice);
            euCustomsOfficeData.EuCustomsOfficeId = euCustomsOffice.Id;
            // CountryId is overwritten only when a country lookup is present; otherwise it keeps
            // whatever injection left there.
            if (euCustomsOffice.CountryLookup != null)
            {
                euCustomsOfficeData.CountryId = euCustomsOffice.CountryLookup.Id;
            }

            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            euCustomsOfficeData.ModifiedBy = credential.UserId;
            euCustomsOfficeData.ModifiedOn = DateTime.Now;

            // make data object match the shape of the dto
            SetDataObjectValuesToEmptyString(euCustomsOfficeData, euCustomsOffice);

            m_DataProvider.SaveEuCustomsOffice(euCustomsOfficeData);

            // The cache is invalidated again, so cached customs office lookups are dropped after
            // the change.
            PublishPubSubEventToInvalidateLookupCache<Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup>();

            return new UpdateEuCustomsOfficeResponse();
        }
    }
}
