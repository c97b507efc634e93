/*
 * Translates dangerous goods code lookups between the service DTO and the domain entity, with one
 * extension method per direction.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsUnDangerousGoodsCodeLookupDtoMapper
    {
        public static IIcsUnDangerousGoodsCodeLookup ToDomain(this IcsUnDangerousGoodsCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity under the DTO's id; Code, Description and ValidFrom
            // are then copied as is, and ToDto reads the same values back.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsUnDangerousGoodsCodeLookup>(dto.IcsUnDangerousGoodsCodeLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static IcsUnDangerousGoodsCodeLookupDto ToDto(this IIcsUnDangerousGoodsCodeLookup domain)
        {
            return new IcsUnDangerousGoodsCodeLookupDto
            {
                IcsUnDangerousGoodsCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
