/*
 * Maps a supporting document between its domain entity and its Helios DTO. SequenceNumber, Type,
 * ReferenceNumber, DocumentLineItemNumber and ComplementOfInformation are copied directly in both
 * directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
  public static class Ncts5SupportingDocumentHeliosDtoMapper
  {
    public static Ncts5SupportingDocumentHeliosDto ToHeliosContract(this ICtcSupportingDocument domainObject)
    {
      // A null document returns null instead of an empty DTO.
      if (domainObject == null) return null;
      var result = new Ncts5SupportingDocumentHeliosDto
                          {
                              SequenceNumber         = domainObject.SequenceNumber,
                              Type                   = domainObject.Type,
                              ReferenceNumber        = domainObject.ReferenceNumber,
                              DocumentLineItemNumber = domainObject.DocumentLineItemNumber,
                              ComplementOfInformation = domainObject.ComplementOfInformation,
                          };
      return result;
    }

    public static ICtcSupportingDocument ToDomain(this Ncts5SupportingDocumentHeliosDto publicDto,  IDomainEntitiesProvider domainEntitiesProvider)
    {
      // Creating the entity before the null check means a null DTO still returns an entity without
      // copied values. Callers must supply a provider even when they pass null.
      var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
      if (publicDto == null) return domain;
      domain.SequenceNumber         = publicDto.SequenceNumber;
      domain.Type                   = publicDto.Type;
      domain.ReferenceNumber        = publicDto.ReferenceNumber;
      // DocumentLineItemNumber is carried over unchanged, like the other fields.
      domain.DocumentLineItemNumber = publicDto.DocumentLineItemNumber;
      domain.ComplementOfInformation = publicDto.ComplementOfInformation;
      return domain;
    }
  }
}
