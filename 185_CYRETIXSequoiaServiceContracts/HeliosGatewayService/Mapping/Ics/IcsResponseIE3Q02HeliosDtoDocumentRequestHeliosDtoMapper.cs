/*
 * Maps a single document request between the domain IIcsResponseIE3Q02DocumentRequest and its
 * Helios DTO. Reference is copied, and the nested AdditionalInformation is converted through the
 * mapper for its type. Null input gives null in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using Dto.Ics;

    using Sequoia.Common.Domain.Entities.Ics;
    using Sequoia.Common.Domain.Factories;

    /// <summary>
    /// Provides 'Document Request' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDtoMapper
    {
        public static IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto ToHeliosContract(this IIcsResponseIE3Q02DocumentRequest domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var heliosDto = new IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto
            {
                Reference = domainObject.Reference,
                AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract()
            };

            return heliosDto;
        }

        public static IIcsResponseIE3Q02DocumentRequest ToDomain(
            this IcsResponseIE3Q02HeliosDtoDocumentRequestHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The interface type cannot be constructed here, so the entity is requested from the
            // provider, which must be non-null at this point.
            var domainIE3Q02 = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02DocumentRequest>();
            domainIE3Q02.Reference = publicDto.Reference;
            // The nested value is converted with the same provider. As an extension call, this
            // runs even for a null AdditionalInformation, leaving the null handling to that
            // mapper.
            domainIE3Q02.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

            return domainIE3Q02;
        }
    }
}
