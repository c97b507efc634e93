/*
 * Maps one previous document between the domain entity and its Ncts5 contract DTO, copying
 * SequenceNumber, Type, ReferenceNumber and ComplementOfInformation by direct assignment. Null in
 * gives null out, and the domain direction creates its entity through the provider before filling
 * it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5PreviousDocumentHeliosDtoMapper
    {
        public static Ncts5PreviousDocumentHeliosDto ToHeliosContract(this ICtcPreviousDocument domainObject)
        {
            if (domainObject == null)
                return null;

            return new Ncts5PreviousDocumentHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
                ComplementOfInformation = domainObject.ComplementOfInformation,
            };
        }

        public static ICtcPreviousDocument ToDomain(this Ncts5PreviousDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // The provider decides the concrete entity type; this method only fills the four
            // fields the DTO carries.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocument>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Type = publicDto.Type;
            domain.ReferenceNumber = publicDto.ReferenceNumber;
            domain.ComplementOfInformation = publicDto.ComplementOfInformation;
            return domain;
        }
    }
}
