/*
 * Maps the NctsSpecificCircumstanceIndicator lookup between DTO and domain entity using
 * ValueInjecter, which copies properties matching in name and type. The DTO's Id keys the entity
 * the provider creates, and the DTO is injected over that entity. ToDto fills a new DTO by
 * injection and then sets its Id from the entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsSpecificCircumstanceIndicatorLookupDtoMapper
    {
        public static INctsSpecificCircumstanceIndicatorLookup ToDomain(this NctsSpecificCircumstanceIndicatorLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsSpecificCircumstanceIndicatorLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsSpecificCircumstanceIndicatorLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsSpecificCircumstanceIndicatorLookupDto ToDto(this INctsSpecificCircumstanceIndicatorLookup domain)
        {
            NctsSpecificCircumstanceIndicatorLookupDto dto = new NctsSpecificCircumstanceIndicatorLookupDto();

            dto.InjectFrom(domain);

            // Set after injection, so the entity's Id is the one the DTO keeps.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
