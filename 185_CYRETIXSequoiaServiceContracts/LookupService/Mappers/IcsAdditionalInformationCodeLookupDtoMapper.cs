namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsAdditionalInformationCodeLookupDtoMapper
    {
        public static IIcsAdditionalInformationCodeLookup ToDomain(this IcsAdditionalInformationCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // AdditionalInformationCodeLookupId drives creation through the provider. A null dto
            // throws NullReferenceException here, before any field is copied.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformationCodeLookup>(dto.AdditionalInformationCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsAdditionalInformationCodeLookupDto ToDto(this IIcsAdditionalInformationCodeLookup domain)
        {
            return new IcsAdditionalInformationCodeLookupDto
            {
                AdditionalInformationCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
