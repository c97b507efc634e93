/*
 * Maps one document additional information entry between the domain
 * IIcsResponseIE3Q02DocumentAdditionalInformation and its Helios DTO, in both directions.
 * RequestedInformation and AdditionalText are copied field for field. Null input returns null in
 * either direction, and the list mapper calls these methods once per element.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    /// <summary>
    /// Provides 'Document Additional Information' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDtoMapper
    {
        public static IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto ToHeliosContract(this IIcsResponseIE3Q02DocumentAdditionalInformation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // Both values are copied by assignment with no conversion or validation, so a null or
            // empty RequestedInformation or AdditionalText passes through unchanged.
            var heliosDto = new IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto
                            {
                                RequestedInformation = domainObject.RequestedInformation,
                                AdditionalText = domainObject.AdditionalText
                            };

            return heliosDto;
        }

        public static IIcsResponseIE3Q02DocumentAdditionalInformation ToDomain(
            this IcsResponseIE3Q02HeliosDtoDocumentAdditionalInformationHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // An interface cannot be instantiated directly, so the entity is requested from the
            // provider. The provider must therefore be non-null whenever publicDto is non-null.
            var domainIE3Q02DocumentAdditionalInformation = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02DocumentAdditionalInformation>();
            domainIE3Q02DocumentAdditionalInformation.RequestedInformation = publicDto.RequestedInformation;
            domainIE3Q02DocumentAdditionalInformation.AdditionalText = publicDto.AdditionalText;

            return domainIE3Q02DocumentAdditionalInformation;
        }
    }
}
