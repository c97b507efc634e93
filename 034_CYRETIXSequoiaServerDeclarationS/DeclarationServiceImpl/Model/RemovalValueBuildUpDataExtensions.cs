/*
 * Builds a removal declaration DTO from its data record. After ValueInjecter copies same-name,
 * same-type properties, each of six nullable Guid keys that has a value is resolved with one
 * lookup through an "Id='<guid>'" filter. The result is then turned into a lookup DTO by that
 * type's mapper, while an absent key skips both the query and the assignment.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class RemovalDeclarationDataExtensions
    {
        public static RemovalDeclarationDto ToDto(this IRemovalDeclarationData data,
            ISequoiaEntityLookupService lookupService)
        {
            var dto = new RemovalDeclarationDto();
            dto.InjectFrom(data);

            // The currency lookup is converted with the currency mapper. The branches below follow
            // the same query-then-map shape with their own lookup and mapper types.
            if (data.TranshipmentValueCurrencyId != null)
            {
                dto.TranshipmentValueCurrency =
                    CurrencyLookupDtoMapper.ToDto(
                        lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICurrencyLookup>(
                        string.Format("Id='{0}'", data.TranshipmentValueCurrencyId.Value)));
            }


            if (data.InterAirportDestinationShedId != null)
            {
                dto.InterAirportDestinationShed = ShedLookupDtoMapper.ToDto(
                        lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IShedLookup>(
                        string.Format("Id='{0}'", data.InterAirportDestinationShedId.Value)));
            }

            if (data.OnwardCarrierId != null)
            {
                dto.OnwardCarrier = AirCarrierLookupDtoMapper.ToDto(
                        lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IAirCarrierLookup>(
                        string.Format("Id='{0}'", data.OnwardCarrierId.Value)));
            }

            // Destination location and the transhipment shipment port below both resolve to UN
            // location lookups through the same mapper, from different ids.
            if (data.DestinationLocationId != null)
            {
                dto.DestinationLocation = UnLocationLookupDtoMapper.ToDto(
                 lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IUnLocationLookup>(
                 string.Format("Id='{0}'", data.DestinationLocationId.Value)));
            }

            if (data.TranshipmentShipmentPortId != null)
            {
                dto.TranshipmentShipmentPort = UnLocationLookupDtoMapper.ToDto(
                 lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IUnLocationLookup>(
                 string.Format("Id='{0}'", data.TranshipmentShipmentPortId.Value)));
            }

            // The country goes through the country mapper. After this last key the DTO is
            // returned, with properties whose keys were null left as InjectFrom set them.
            if (data.TranshipmentDestinationCountryId != null)
            {
                dto.TranshipmentDestinationCountry = CountryLookupDtoMapper.ToDto(
                 lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICountryLookup>(
                 string.Format("Id='{0}'", data.TranshipmentDestinationCountryId.Value)));
            }
            return dto;
        }
    }
}
