/*
 * Maps one supporting document between the domain entity and its Ncts5 contract DTO, copying
 * SequenceNumber, Type, ReferenceNumber, DocumentLineItemNumber and ComplementOfInformation by
 * plain assignment. Null input on either side returns null, and the domain direction gets a new
 * entity from the provider before setting these five fields.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    public static class Ncts5SupportingDocumentHeliosDtoMapper
    {
        public static Ncts5SupportingDocumentHeliosDto ToHeliosContract(this ICtcSupportingDocument domainObject)
        {
            if (domainObject == null)
                return null;

            // This is a shallow property copy with no conversion, so values reach the DTO exactly
            // as the entity holds them.
            return new Ncts5SupportingDocumentHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber,
                DocumentLineItemNumber = domainObject.DocumentLineItemNumber,
                ComplementOfInformation = domainObject.ComplementOfInformation,
            };
        }

        public static ICtcSupportingDocument ToDomain(this Ncts5SupportingDocumentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
                return null;

            // Any entity property the DTO lacks keeps the value the provider's new entity starts
            // with.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Type = publicDto.Type;
            domain.ReferenceNumber = publicDto.ReferenceNumber;
            domain.DocumentLineItemNumber = publicDto.DocumentLineItemNumber;
            domain.ComplementOfInformation = publicDto.ComplementOfInformation;
            return domain;
        }
    }
}
