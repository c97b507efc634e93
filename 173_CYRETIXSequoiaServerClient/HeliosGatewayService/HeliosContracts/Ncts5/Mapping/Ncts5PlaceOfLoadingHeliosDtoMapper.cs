/*
 * Maps a place of loading between the domain entity and its Ncts5 contract DTO, copying UNLocode,
 * Country and Location each way. Null maps to null, and the domain direction obtains its entity
 * from the provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5PlaceOfLoadingHeliosDtoMapper
    {
        public static Ncts5PlaceOfLoadingHeliosDto ToHeliosContract(this ICtcPlaceOfLoading domainObject)
        {
            if (domainObject == null)
                return null;

            return new Ncts5PlaceOfLoadingHeliosDto {
                UNLocode = domainObject.UNLocode,
                Country = domainObject.Country,
                Location = domainObject.Location,
            };
        }

        public static ICtcPlaceOfLoading ToDomain(this Ncts5PlaceOfLoadingHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // Only the three loading-place values are set; any other state of the new entity is
            // left as the provider created it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
            domain.UNLocode = publicDto.UNLocode;
            domain.Country = publicDto.Country;
            domain.Location = publicDto.Location;
            return domain;
        }
    }
}
