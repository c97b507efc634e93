/*
 * Copies UNLocode, Country and Location between a place-of-loading entity and its Helios DTO, one
 * field for one field, in each direction. The two directions treat null differently, as the two
 * methods below show.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5PlaceOfLoadingHeliosDtoMapper
  {
    public static Ncts5PlaceOfLoadingHeliosDto ToHeliosContract(this ICtcPlaceOfLoading domainObject)
    {
      // A null entity gives a null DTO, so the caller must check for null before reading fields.
      if (domainObject == null) return null;
      var result = new Ncts5PlaceOfLoadingHeliosDto
                          {
                              UNLocode     = domainObject.UNLocode,
                              Country      = domainObject.Country,
                              Location     = domainObject.Location,
                          };
      return result;
    }

    public static ICtcPlaceOfLoading ToDomain(this Ncts5PlaceOfLoadingHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The entity is created before publicDto is checked, so a null DTO still yields a fresh,
      // unfilled entity, and a null provider throws even then.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
      if (publicDto == null) return domain;
      domain.UNLocode     = publicDto.UNLocode;
      domain.Country      = publicDto.Country;
      domain.Location     = publicDto.Location;
      return domain;
    }
  }
}
