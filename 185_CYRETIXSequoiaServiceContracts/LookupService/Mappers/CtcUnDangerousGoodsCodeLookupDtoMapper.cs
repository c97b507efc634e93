/*
 * Converts UN dangerous goods code lookups between DTO and domain entity in both directions. The
 * members carried are the id, Code, Description and ValidFrom.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcUnDangerousGoodsCodeLookupDtoMapper
    {
        public static ICtcUnDangerousGoodsCodeLookup ToDomain(this CtcUnDangerousGoodsCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider supplies the entity keyed by CtcUnDangerousGoodsCodeLookupId, and its
            // data members are then overwritten from the DTO. A null dto or provider throws
            // NullReferenceException before anything is set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcUnDangerousGoodsCodeLookup>(dto.CtcUnDangerousGoodsCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        /// <summary>
        /// Each call returns a new DTO with Id placed in CtcUnDangerousGoodsCodeLookupId. A null
        /// domain throws.
        /// </summary>
        public static CtcUnDangerousGoodsCodeLookupDto ToDto(this ICtcUnDangerousGoodsCodeLookup domain)
        {
            return new CtcUnDangerousGoodsCodeLookupDto
            {
                CtcUnDangerousGoodsCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
