/*
 * Converts sensitive goods between DTO and domain entity with no nested objects. InjectFrom copies
 * the same-named properties both ways, and the key is passed to the entity factory from
 * NctsSensitiveGoodsId and written back to it from the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsSensitiveGoodsDtoMapper
	{
	    public static INctsSensitiveGoods ToDomain(this NctsSensitiveGoodsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsSensitiveGoods>(dto.NctsSensitiveGoodsId);
			domain.InjectFrom(dto);
            return domain;
        }

		public static NctsSensitiveGoodsDto ToDto(this INctsSensitiveGoods domain)
		{
			var dto = new NctsSensitiveGoodsDto();
			dto.InjectFrom(domain);
			dto.NctsSensitiveGoodsId = domain.Id;

            return dto;
		}

	}
}
