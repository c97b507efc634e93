namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using Dto.Ics;

    using Sequoia.Common.Domain.Entities.Ics;
    using Sequoia.Common.Domain.Factories;

    /// <summary>
    /// Provides 'Clarification Request' requests to Sequoia mapping.
    /// </summary>
    public static class IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDtoMapper
    {
        public static IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto ToHeliosContract(this IIcsResponseIE3Q02ClarificationRequest domainObject)
        {
            // A null domain object maps to null rather than throwing.
            if (domainObject == null)
            {
                return null;
            }

            var heliosDto = new IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto
            {
                Reference = domainObject.Reference,
                AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract()
            };

            return heliosDto;
        }

        public static IIcsResponseIE3Q02ClarificationRequest ToDomain(
            this IcsResponseIE3Q02HeliosDtoClarificationRequestHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Only the interface type is known here, so the domain entity comes from the provider.
            var domainIE3Q02 = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02ClarificationRequest>();
            domainIE3Q02.Reference = publicDto.Reference;
            // The same provider is passed on so the nested additional information is created the
            // same way.
            domainIE3Q02.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

            return domainIE3Q02;
        }
    }
}
