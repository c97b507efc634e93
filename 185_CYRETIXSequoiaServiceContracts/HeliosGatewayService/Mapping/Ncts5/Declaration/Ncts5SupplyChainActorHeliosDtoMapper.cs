/*
 * Maps a supply-chain actor between its domain entity and its Helios DTO by copying
 * SequenceNumber, Role and IdentificationNumber as they are. No value is checked or changed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5SupplyChainActorHeliosDtoMapper
  {
    public static Ncts5SupplyChainActorHeliosDto ToHeliosContract(this ICtcSupplyChainActor domainObject)
    {
      // A null actor stays null on the DTO side, so list results may contain nulls.
      if (domainObject == null) return null;
      var result = new Ncts5SupplyChainActorHeliosDto
                          {
                              SequenceNumber       = domainObject.SequenceNumber,
                              Role                 = domainObject.Role,
                              IdentificationNumber = domainObject.IdentificationNumber,
                          };
      return result;
    }

    public static ICtcSupplyChainActor ToDomain(this Ncts5SupplyChainActorHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupplyChainActor>();
      if (publicDto == null) return domain;
      domain.SequenceNumber       = publicDto.SequenceNumber;
      domain.Role                 = publicDto.Role;
      domain.IdentificationNumber = publicDto.IdentificationNumber;
      return domain;
    }
  }
}
