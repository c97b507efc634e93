/*
 * Copies SequenceNumber and Country between a routing-country entity and its Helios DTO. Null
 * input gives null in one direction and a blank entity in the other.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5RoutingCountryHeliosDtoMapper
  {
    public static Ncts5RoutingCountryHeliosDto ToHeliosContract(this ICtcRoutingCountry domainObject)
    {
      // Returning null here lets an absent routing country stay absent in the DTO graph.
      if (domainObject == null) return null;
      var result = new Ncts5RoutingCountryHeliosDto
                          {
                              SequenceNumber         = domainObject.SequenceNumber,
                              Country                = domainObject.Country,
                          };
      return result;
    }

    public static ICtcRoutingCountry ToDomain(this Ncts5RoutingCountryHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      // Because creation comes first, a null DTO produces an entity with its fields at whatever
      // defaults the provider gives them, never a null entity.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcRoutingCountry>();
      if (publicDto == null) return domain;
      domain.SequenceNumber         = publicDto.SequenceNumber;
      domain.Country                = publicDto.Country;
      return domain;
    }
  }
}
