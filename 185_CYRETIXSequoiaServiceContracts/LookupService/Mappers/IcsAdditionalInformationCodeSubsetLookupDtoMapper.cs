/*
 * Converts the ICS additional-information-code subset lookup between its contract DTO and its
 * domain entity. The provider creates the entity, and ToDto builds a new DTO from it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsAdditionalInformationCodeSubsetLookupDtoMapper
    {
        public static IIcsAdditionalInformationCodeSubsetLookup ToDomain(this IcsAdditionalInformationCodeSubsetLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // AdditionalInformationCodeSubsetLookupId is passed in at creation, then Code,
            // Description and ValidFrom are set. ToDto reverses the same four values, taking the
            // id from domain.Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformationCodeSubsetLookup>(dto.AdditionalInformationCodeSubsetLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsAdditionalInformationCodeSubsetLookupDto ToDto(this IIcsAdditionalInformationCodeSubsetLookup domain)
        {
            return new IcsAdditionalInformationCodeSubsetLookupDto
            {
                AdditionalInformationCodeSubsetLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
