/*
 * Moves collection notes between domain, data and DTO shapes. ToData flattens each linked entity
 * to its id. ToDto does the reverse: for each id present, it fetches the record from its own
 * source. Consignee and consignor accounts come from the CRM client, origin and destination
 * locations from the lookup service, and the driver from the transportation data provider. A note
 * with all five ids set therefore needs five fetches.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class CollectionNoteExtensions
    {
        public static ICollectionNoteData ToData(this ICollectionNote collectionNote)
        {
            var data = new CollectionNoteData();
            data.InjectFrom(collectionNote);
            data.CollectionNoteId = collectionNote.Id;
            // Each link is copied only when present, so a missing consignee, consignor, origin,
            // destination or driver leaves its id null.
            if(collectionNote.Consignee != null)
            {
                data.ConsigneeId = collectionNote.Consignee.Id;
            }
            if(collectionNote.Consignor != null)
            {
                data.ConsignorId = collectionNote.Consignor.Id;
            }
            if(collectionNote.Origin != null)
            {
                data.OriginId = collectionNote.Origin.Id;
            }
            if(collectionNote.Destination != null)
            {
                data.DestinationId = collectionNote.Destination.Id;
            }
            if(collectionNote.DriverDetail != null)
            {
                data.DriverDetailId = collectionNote.DriverDetail.Id;
            }
            return data;
        }

        public static CollectionNoteDto ToDto(this ICollectionNoteData collectionNoteData, ISequoiaEntityLookupService lookupService, ITransportationDataProvider dataProvider, ICrmServiceClient crmServiceClient, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var dto = new CollectionNoteDto();
            dto.InjectFrom( collectionNoteData );
            dto.CollectionNoteId = collectionNoteData.CollectionNoteId;
            if(collectionNoteData.ConsigneeId.HasValue)
            {
                // The raw id is wrapped into an account identifier before the CRM call. If the
                // account is not found, Consignee stays null and the mapper is not called.
                var consignee = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(collectionNoteData.ConsigneeId.Value));
                dto.Consignee = consignee == null ? null : AccountDtoMapper.ToDto(consignee);
            }
            if(collectionNoteData.ConsignorId.HasValue)
            {
                var consignor = crmServiceClient.GetAccount(domainEntitiesProvider.MakeEntityIdentifier<IAccount>(collectionNoteData.ConsignorId.Value));
                dto.Consignor = consignor == null ? null : AccountDtoMapper.ToDto(consignor);
            }
            if(collectionNoteData.OriginId.HasValue)
            {
                // Origin and destination are both resolved as UN location lookups filtered on the
                // id, and a missing result gives a null DTO member.
                var origin = lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", collectionNoteData.OriginId.Value);
                dto.Origin = origin == null ? null : UnLocationLookupDtoMapper.ToDto(origin);
            }
            if(collectionNoteData.DestinationId.HasValue)
            {
                var destination = lookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", collectionNoteData.DestinationId.Value);
                dto.Destination = destination == null ? null : UnLocationLookupDtoMapper.ToDto(destination);
            }
            if(collectionNoteData.DriverDetailId.HasValue)
            {
                // The driver comes from the data provider and is converted with its own ToDto
                // extension. A driver that is not found again leaves the member null.
                var driverDetail = dataProvider.GetDriver(collectionNoteData.DriverDetailId.Value);
                dto.DriverDetail = driverDetail == null ? null : driverDetail.ToDto();
            }
            return dto;
        }
    }
}
