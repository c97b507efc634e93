namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsSpecificCircumstanceIndicatorLookupDtoMapper
    {
        public static IIcsSpecificCircumstanceIndicatorLookup ToDomain(this IcsSpecificCircumstanceIndicatorLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // IcsSpecificCircumstanceIndicatorLookupId is passed in at creation. Code, Description
            // and ValidFrom are then set, the same three values that ToDto reads back.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsSpecificCircumstanceIndicatorLookup>(dto.IcsSpecificCircumstanceIndicatorLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsSpecificCircumstanceIndicatorLookupDto ToDto(this IIcsSpecificCircumstanceIndicatorLookup domain)
        {
            return new IcsSpecificCircumstanceIndicatorLookupDto
            {
                IcsSpecificCircumstanceIndicatorLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
