/*
 * Maps a previous-document record between the domain entity and its Helios DTO by copying
 * SequenceNumber, Type, ReferenceNumber and ComplementOfInformation directly. Nothing is converted
 * or checked along the way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5PreviousDocumentHeliosDtoMapper
  {
    public static Ncts5PreviousDocumentHeliosDto ToHeliosContract(this ICtcPreviousDocument domainObject)
    {
      // Passing null through here is why the list mapper can hold null entries for null source
      // items.
      if (domainObject == null) return null;
      var result = new Ncts5PreviousDocumentHeliosDto
                          {
                              SequenceNumber         = domainObject.SequenceNumber,
                              Type                   = domainObject.Type,
                              ReferenceNumber        = domainObject.ReferenceNumber,
                              ComplementOfInformation = domainObject.ComplementOfInformation,
                          };
      return result;
    }

    public static ICtcPreviousDocument ToDomain(this Ncts5PreviousDocumentHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      // The provider is called first on every path, so even a null DTO returns a new entity rather
      // than null. The provider argument must therefore never be null, whatever publicDto is.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocument>();
      if (publicDto == null) return domain;
      domain.SequenceNumber         = publicDto.SequenceNumber;
      domain.Type                   = publicDto.Type;
      domain.ReferenceNumber        = publicDto.ReferenceNumber;
      domain.ComplementOfInformation = publicDto.ComplementOfInformation;
      return domain;
    }
  }
}
