/*
 * Maps a seal between the domain entity and its Helios DTO. SequenceNumber and
 * IdentificationNumber are the only fields copied either way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5SealHeliosDtoMapper
  {
    public static Ncts5SealHeliosDto ToHeliosContract(this ICtcSeal domainObject)
    {
      // A null seal maps to null, which keeps null entries in lists built from it.
      if (domainObject == null) return null;
      var result = new Ncts5SealHeliosDto
                          {
                              SequenceNumber       = domainObject.SequenceNumber,
                              IdentificationNumber = domainObject.IdentificationNumber,
                          };
      return result;
    }

    public static ICtcSeal ToDomain(this Ncts5SealHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The seal entity is requested before publicDto is checked, so every call consumes one
      // provider creation and returns an entity even for null input.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
      if (publicDto == null) return domain;
      domain.SequenceNumber       = publicDto.SequenceNumber;
      domain.IdentificationNumber = publicDto.IdentificationNumber;
      return domain;
    }
  }
}
