/*
 * Converts address data to its DTO. It resolves the country id through the entity lookup service,
 * so the DTO gets a full country lookup object and not just a bare id.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class CollectionDeliveryNoteAddressDataExtensions
    {
        /// <summary>
        /// When CountryId is null, this method does not set the DTO's Country, so it keeps its
        /// default.
        /// </summary>
        public static CollectionDeliveryNoteAddressDto ToDto(this ICollectionDeliveryNoteAddressData collectionDeliveryNoteAddressData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new CollectionDeliveryNoteAddressDto();
            dto.InjectFrom(collectionDeliveryNoteAddressData);
            if(collectionDeliveryNoteAddressData.CountryId.HasValue)
            {
                dto.Country = GetCountryLookup(collectionDeliveryNoteAddressData.CountryId.Value, lookupService);
            }
            return dto;
        }

        private static Service.Contracts.LookupService.Dto.CountryLookupDto GetCountryLookup(System.Guid countryId, ISequoiaEntityLookupService lookupService)
        {
            // Requests one country lookup filtered on the id. When none comes back, the method
            // returns null and does not call the mapper.
            var domain = lookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", countryId);
            return domain == null ? null : CountryLookupDtoMapper.ToDto(domain);
        }
    }
}
