/*
 * Holds mostly thin request handlers for EU customs offices, guarantee profile descriptions, NCTS
 * declaration status and lock state, arrivals, unloading remarks, error recording and the default
 * principle. Most handlers follow one path: map the request's identifier DTO to a domain
 * identifier, pass its Id to a single data-provider call, then map any result back to a DTO for
 * the response. Arrivals and unloading remarks can be fetched by id or by LRN. Both paths resolve
 * to an id first and then share the same GetArrival or GetUnloadingRemarks helper. The three error
 * methods differ only in the identifier they read and the NctsEntityType they pass.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using System;
using System.Linq;
using System.ServiceModel;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        /// <summary>
        /// Returns an empty response in two cases: a null or empty reference, which skips the data
        /// provider entirely, and a reference with no stored office.
        /// </summary>
        public GetEuCustomsOfficeResponse GetEuCustomsOffice(GetEuCustomsOfficeRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get Eu customs office"));

            if (string.IsNullOrEmpty(request.CustomsOfficeReference))
            {
                return new GetEuCustomsOfficeResponse();
            }

            IEuCustomsOfficeData euCustomsOfficeData = m_DataProvider.GetEuCustomsOfficeData(request.CustomsOfficeReference);

            if (euCustomsOfficeData == null)
            {
                Logger.Debug(x => x.Message("No matching Eu customs office found returning empty response"));

                return new GetEuCustomsOfficeResponse();
            }


            // Mapping the data to domain also uses the lookup service, not just the entity
            // provider.
            IEuCustomsOffice euCustomsOffice = euCustomsOfficeData.ToDomain(m_DomainEntitiesProvider, m_LookupService);
            return new GetEuCustomsOfficeResponse
                       {
                           EuCustomsOffice = EuCustomsOfficeDtoMapper.ToDto(euCustomsOffice)
                       };
        }
        /// <summary>
        /// Deletes by the raw EntityId from the request without mapping it through
        /// EntityIdentifierDtoMapper, and passes the caller's user id along. The response is empty
        /// whatever happens.
        /// </summary>
        public DeleteEuCustomsOfficeResponse DeleteEuCustomsOffice(DeleteEuCustomsOfficeRequest request)
        {
            Logger.DebugFormat(
                "Received a request to delete EuCustomsOffice with ID: [{0}]",
                                request.EuCustomsOfficeIdentifier.EntityId);

            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            m_DataProvider.DeleteEuCustomsOffice(request.EuCustomsOfficeIdentifier.EntityId, credential.UserId);

            return new DeleteEuCustomsOfficeResponse();
        }

        /// <summary>
        /// The reference is passed straight through, and whatever string comes back, null included,
        /// is placed in the response unchanged.
        /// </summary>
        public GetProfileDescriptionForGuaranteeReferenceResponse GetProfileDescriptionForGuaranteeReference(
            GetProfileDescriptionForGuaranteeReferenceRequest request)
        {
            Logger.DebugFormat(
                "Received a request to get an NCTS Profile Description where guarantee reference matches: [{0}]",
                request.GuaranteeReference);

            string nctsProfileDescription = m_DataProvider.GetProfileDescriptionAssociatedWithGuaranteeReference(request.GuaranteeReference);

            return new GetProfileDescriptionForGuaranteeReferenceResponse
                       {
                           NctsProfileDescription = nctsProfileDescription
                       };
        }

        /// <summary>
        /// The request's StatusId is passed to the data provider unchanged, with no check against a
        /// status list here.
        /// </summary>
        public UpdateNctsDeclarationStatusResponse UpdateNctsDeclarationStatus(UpdateNctsDeclarationStatusRequest request)
        {
            Logger.DebugFormat("Updating NCTS Declaration Status for : [{0}]", request.NctsDeclarationIdentifier);

            IEntityIdentifier declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.NctsDeclarationIdentifier,
                m_DomainEntitiesProvider);

            m_DataProvider.UpdateNctsDeclarationStatus(declarationIdentifier.Id, request.StatusId);
            return new UpdateNctsDeclarationStatusResponse();
        }

        public ToggleNctsDeclarationLockStateResponse ToggleNctsDeclarationLockState(
            ToggleNctsDeclarationLockStateRequest request)
        {
            Logger.DebugFormat(
                "Received request to set the Ncts Declaration Lock State to [{0}] for NCTS declaration matching ID [{1}] ",
                request.NctsDeclarationLockType,
                request.NctsDeclarationIdentifier.EntityId);

            IEntityIdentifier declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.NctsDeclarationIdentifier,
                m_DomainEntitiesProvider);

            // Only NctsDeclarationLockType.Lock gives true; every other value gives false, which
            // the data provider receives as the new lock state.
            bool nctsDeclarationLockState = request.NctsDeclarationLockType == NctsDeclarationLockType.Lock;

            m_DataProvider.ToggleNctsDeclarationLockState(declarationIdentifier.Id, nctsDeclarationLockState);

            return new ToggleNctsDeclarationLockStateResponse();
        }

        /// <summary>
        /// Answers with an empty UpdateNctsDeclarationStatusResponse, the same type used by
        /// UpdateNctsDeclarationStatus.
        /// </summary>
        public UpdateNctsDeclarationStatusResponse UpdateNctsArrivalStatus(UpdateNctsArrivalStatusRequest request)
        {
            IEntityIdentifier arrivalIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.NctsArrivalIdentifier,
                m_DomainEntitiesProvider);

            // The status DTO is mapped to a lookup entity, but only its Id is used below.
            INctsArrivalStatusLookup status = NctsArrivalStatusLookupDtoMapper.ToDomain(
                request.NctsArrivalStatusLookup,
                m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Updating NCTS Arrival Status for arrival with ID: [{0}]", arrivalIdentifier.Id));

            m_DataProvider.UpdateNctsArrivalStatus(arrivalIdentifier.Id, status.Id);

            return new UpdateNctsDeclarationStatusResponse();
        }

        public GetNctsArrivalResponse GetNctsArrival(GetNctsArrivalRequest request)
        {
            IEntityIdentifier arrivalIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.ArrivalIdentifier,
                m_DomainEntitiesProvider);

            Logger.DebugFormat("Getting NCTS Arrival for arrival with ID: [{0}]", arrivalIdentifier.Id);

            // Shares GetArrival with the LRN-based lookup, so both paths build the arrival the
            // same way.
            INctsArrival arrival = GetArrival(arrivalIdentifier.Id);

            return new GetNctsArrivalResponse
                       {
                           NctsArrival = NctsArrivalDtoMapper.ToDto(arrival),
                       };
        }

        public GetNctsUnloadingRemarksResponse GetNctsUnloadingRemarks(GetNctsUnloadingRemarksRequest request)
        {
            IEntityIdentifier unloadingRemarksIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.UnloadingRemarksIdentifier,
                m_DomainEntitiesProvider);

            Logger.DebugFormat("Retrieving NCTS Unloading Remarks with ID: [{0}]", unloadingRemarksIdentifier.Id);

            // Shares GetUnloadingRemarks with the LRN-based lookup.
            INctsUnloadingRemarks unloadingRemarks = GetUnloadingRemarks(unloadingRemarksIdentifier.Id);

            return new GetNctsUnloadingRemarksResponse
                       {
                           UnloadingRemarks = NctsUnloadingRemarksDtoMapper.ToDto(unloadingRemarks),
                       };
        }

        public GetNctsArrivalByLocalReferenceNumberResponse GetNctsArrivalByLocalReferenceNumber(
            GetNctsArrivalByLocalReferenceNumberRequest request)
        {
            Logger.DebugFormat(
                "Getting NCTS Arrival for arrival associated to LRN: [{0}]",
                request.LocalReferenceNumber);

            // The LRN is first resolved to an arrival id by the data provider, and that Guid is
            // passed directly to the shared helper.
            Guid arrivalId = m_DataProvider.GetArrivalIdForLocalReferenceNumber(request.LocalReferenceNumber);

            INctsArrival arrival = GetArrival(arrivalId);

            return new GetNctsArrivalByLocalReferenceNumberResponse
                       {
                           NctsArrival = NctsArrivalDtoMapper.ToDto(arrival)
                       };
        }

        public GetNctsUnloadingRemarksByLocalReferenceNumberResponse GetNctsUnloadingRemarksByLocalReferenceNumber(
            GetNctsUnloadingRemarksByLocalReferenceNumberRequest request)
        {
            Logger.DebugFormat(
                "Retrieving NCTS Unloading Remarks associated to LRN: [{0}]",
                request.LocalReferenceNumber);

            // Same two-step path as the arrival lookup: the LRN is resolved to an id, then the
            // shared helper is used.
            Guid unloadingRemarksId = m_DataProvider.GetUnloadingRemarksIdForLocalReferenceNumber(request.LocalReferenceNumber);

            INctsUnloadingRemarks unloadingRemarks = GetUnloadingRemarks(unloadingRemarksId);

            return new GetNctsUnloadingRemarksByLocalReferenceNumberResponse
                       {
                           UnloadingRemarks = NctsUnloadingRemarksDtoMapper.ToDto(unloadingRemarks)
                       };
        }
        public AddDeclarationErrorResponse AddDeclarationError(AddDeclarationErrorRequest request)
        {
            Logger.DebugFormat(
                "Received request to add NCTS Error(s) for CTC Declaration with Id: [{0}]",
                request.NctsDeclarationIdentifier.EntityId);

            // Errors are stored only when the list is non-null and has at least one entry.
            // Otherwise the call is only logged, and the caller gets the same empty response
            // either way.
            if (request.MessageErrors != null && request.MessageErrors.Any())
            {
                IEntityIdentifier declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                    request.NctsDeclarationIdentifier,
                    m_DomainEntitiesProvider);

                // NctsEntityType tells the shared AddError which kind of record the id belongs to;
                // here it is a declaration.
                m_DataProvider.AddError(declarationIdentifier.Id, request.MessageErrors, NctsEntityType.NctsDeclaration);
            }
            else
            {
                Logger.DebugFormat(
                    "Can not add empty string as an error to NCTS declaration with Id:[{0}]",
                    request.NctsDeclarationIdentifier.EntityId);
            }
            return new AddDeclarationErrorResponse();
        }

        public AddArrivalErrorResponse AddArrivalError(AddArrivalErrorRequest request)
        {
            Logger.DebugFormat(
              "Received request to add NCTS Error(s) for CTC Arrival with Id: [{0}]",
              request.NctsArrivalIdentifier.EntityId);

            if (request.MessageErrors != null && request.MessageErrors.Any())
            {
                IEntityIdentifier arrivalIdentifier = EntityIdentifierDtoMapper.ToDomain(
                    request.NctsArrivalIdentifier,
                    m_DomainEntitiesProvider);

                // Same rule as for declarations, with the arrival entity type.
                m_DataProvider.AddError(arrivalIdentifier.Id, request.MessageErrors, NctsEntityType.Arrival);
            }
            else
            {
                Logger.DebugFormat(
                    "Can not add empty string as an error to NCTS arrival with Id:[{0}]",
                    request.NctsArrivalIdentifier.EntityId);
            }
            return new AddArrivalErrorResponse();
        }

        public AddUnloadingRemarksErrorResponse AddUnloadingRemarksError(AddUnloadingRemarksErrorRequest request)
        {
            Logger.DebugFormat(
             "Received request to add NCTS Error(s) for CTC Unloading Remarks with Id: [{0}]",
             request.NctsUnloadingRemarksIdentifier.EntityId);

            if (request.MessageErrors != null && request.MessageErrors.Any())
            {
                IEntityIdentifier unloadingRemarksIdentifier = EntityIdentifierDtoMapper.ToDomain(
                    request.NctsUnloadingRemarksIdentifier,
                    m_DomainEntitiesProvider);

                // Same rule again, with the unloading-remarks entity type.
                m_DataProvider.AddError(unloadingRemarksIdentifier.Id, request.MessageErrors, NctsEntityType.NctsUnloadingRemarks);
            }
            else
            {
                Logger.DebugFormat(
                    "Can not add empty string as an error to NCTS Unloading Remarks with Id:[{0}]",
                    request.NctsUnloadingRemarksIdentifier.EntityId);
            }
            return new AddUnloadingRemarksErrorResponse();
        }

        public GetDefaultPrincipleResponse GetDefaultPrinciple(GetDefaultPrincipleRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get the default NCTS priniciple. Invoking data provider"));

            // A single default principle is read with no filter; null gives an empty response with
            // DefaultPrinciple unset.
            INctsDefaultPrincipleData nctsDefaultPrincipleData = m_DataProvider.GetDefaultPrinciple();

            if (nctsDefaultPrincipleData == null)
            {
                Logger.Debug(x => x.Message("No default principle found"));

                return new GetDefaultPrincipleResponse();
            }

            Logger.Debug(x => x.Message("Mapping default principle to domain object"));

            // A new domain entity is filled with only two values: the account and the trader
            // identity.
            var defaultPrinciple = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDefaultPrinciple>();

            // The account is resolved through the lookup service using a filter expression on Id,
            // with the stored AccountId as its argument.
            defaultPrinciple.Account = m_LookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", nctsDefaultPrincipleData.AccountId);
            defaultPrinciple.NctsDeclarationTraderIdentity = nctsDefaultPrincipleData.NctsDeclarationTraderIdentity;

            return new GetDefaultPrincipleResponse
                       {
                           DefaultPrinciple = NctsDefaultPrincipleDtoMapper.ToDto(defaultPrinciple),
                       };
        }
    }
}
