/*
 * Converts the additional-information-code lookup between its service-contract DTO and its domain
 * entity. It copies the id, Code, Description and ValidFrom in each direction, so a round trip
 * keeps those four values.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class CtcAdditionalInformationCodeLookupDtoMapper
    {
        public static ICtcAdditionalInformationCodeLookup ToDomain(this CtcAdditionalInformationCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's lookup id goes into the provider's create call rather than being set
            // afterwards. A null dto or provider throws NullReferenceException here, before any
            // value is copied.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcAdditionalInformationCodeLookup>(dto.AdditionalInformationCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcAdditionalInformationCodeLookupDto ToDto(this ICtcAdditionalInformationCodeLookup domain)
        {
            return new CtcAdditionalInformationCodeLookupDto
            {
                AdditionalInformationCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
