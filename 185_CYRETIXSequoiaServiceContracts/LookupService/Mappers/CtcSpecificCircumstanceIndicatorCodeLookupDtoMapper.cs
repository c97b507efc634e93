using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcSpecificCircumstanceIndicatorCodeLookupDtoMapper
    {
        public static ICtcSpecificCircumstanceIndicatorCodeLookup ToDomain(this CtcSpecificCircumstanceIndicatorCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null dto throws here when the id property is read, before any entity is created.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICtcSpecificCircumstanceIndicatorCodeLookup>(dto.CtcSpecificCircumstanceIndicatorCodeLookupId);
            entity.Code = dto.Code;
            entity.Description = dto.Description;
            entity.ValidFrom = dto.ValidFrom;
            return entity;
        }

        public static CtcSpecificCircumstanceIndicatorCodeLookupDto ToDto(this ICtcSpecificCircumstanceIndicatorCodeLookup domain)
        {
            // No other entity property reaches the dto. A new field on either side needs a line
            // added in both methods.
            return new CtcSpecificCircumstanceIndicatorCodeLookupDto
                   {
                       CtcSpecificCircumstanceIndicatorCodeLookupId = domain.Id,
                       Code = domain.Code,
                       Description = domain.Description,
                       ValidFrom = domain.ValidFrom,
                   };
        }
    }
}
