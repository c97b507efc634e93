using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5TirHolderHeliosDtoMapper
  {
    public static Ncts5TirHolderHeliosDto ToHeliosContract(this ICtcTirHolder domainObject)
    {
      // A null holder gives null, and the nested party mapper is not called at all.
      if (domainObject == null) return null;
      var result = new Ncts5TirHolderHeliosDto
                          {
                              TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
                              PartyInformation              = domainObject.PartyInformation.ToHeliosContract(),
                          };
      return result;
    }

    public static ICtcTirHolder ToDomain(this Ncts5TirHolderHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();
      if (publicDto == null)
      {
        // For a null DTO both nested levels are created here, party first and then its
        // ContactDetails, so the party exists before its property is set.
        domain.PartyInformation = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
        domain.PartyInformation.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
        return domain;
      }
      domain.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
      // The nested party and everything under it come from the extension receiving the same
      // provider.
      domain.PartyInformation              = publicDto.PartyInformation.ToDomain(domainEntitiesProvider);
      return domain;
    }
  }
}
