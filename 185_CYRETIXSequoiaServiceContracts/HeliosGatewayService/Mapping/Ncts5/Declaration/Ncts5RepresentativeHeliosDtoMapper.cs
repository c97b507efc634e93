using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5RepresentativeHeliosDtoMapper
  {
    public static Ncts5RepresentativeHeliosDto ToHeliosContract(this ICtcRepresentative domainObject)
    {
      if (domainObject == null) return null;
      var result = new Ncts5RepresentativeHeliosDto
                          {
                              IdentificationNumber = domainObject.IdentificationNumber,
                              Status               = domainObject.Status,
                              ContactDetails       = domainObject.ContactDetails.ToHeliosContract(),
                              Name                 = domainObject.Name,
                              ShortCode            = domainObject.ShortCode,
                          };
      return result;
    }

    public static ICtcRepresentative ToDomain(this Ncts5RepresentativeHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();
      if (publicDto == null)
      {
        // Even for a null DTO a contact-person entity is attached, so code reading
        // domain.ContactDetails afterwards finds an object there.
        domain.ContactDetails = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
        return domain;
      }
      domain.IdentificationNumber = publicDto.IdentificationNumber;
      domain.Status               = publicDto.Status;
      // The same provider goes down to the nested mapper, so nested entities come from the same
      // source.
      domain.ContactDetails       = publicDto.ContactDetails.ToDomain(domainEntitiesProvider);
      domain.Name                 = publicDto.Name;
      domain.ShortCode            = publicDto.ShortCode;
      return domain;
    }
  }
}
