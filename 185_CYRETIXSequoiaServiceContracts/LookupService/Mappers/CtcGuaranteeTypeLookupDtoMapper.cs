using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcGuaranteeTypeLookupDtoMapper
    {
        public static ICtcGuaranteeTypeLookup ToDomain(this CtcGuaranteeTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The dto's own id property seeds the entity. For example, a GuaranteeTypeCode of "G1"
            // lands in entity.Code below and comes back as GuaranteeTypeCode "G1" through ToDto.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeTypeLookup>(dto.CtcGuaranteeTypeLookupId);
            entity.Code = dto.GuaranteeTypeCode;
            entity.Description = dto.Description;
            entity.ValidFrom = dto.ValidFrom;
            return entity;
        }

        public static CtcGuaranteeTypeLookupDto ToDto(this ICtcGuaranteeTypeLookup domain)
        {
            // Only these four fields are carried, and anything else on the entity is left out of
            // the dto.
            return new CtcGuaranteeTypeLookupDto
                       {
                           CtcGuaranteeTypeLookupId = domain.Id,
                           GuaranteeTypeCode = domain.Code,
                           Description = domain.Description,
                           ValidFrom = domain.ValidFrom,
                       };
        }
    }
}
