/*
 * Maps a CDS goods location type between its DTO and its domain entity. Matching properties are
 * injected in both directions. The key, CdsGoodsLocationTypeId on the DTO and Id on the entity, is
 * given at creation, set again after the injection, and written back explicitly in ToDto.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsGoodsLocationTypeDtoMapper
	{
		public static ICdsGoodsLocationType ToDomain(this CdsGoodsLocationTypeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocationType>(dto.CdsGoodsLocationTypeId);
			domain.InjectFrom(dto);
			
domain.Id = dto.CdsGoodsLocationTypeId;
			
			
			
						return domain;
		}

		public static CdsGoodsLocationTypeDto ToDto(this ICdsGoodsLocationType domain)
		{
			var dto = new CdsGoodsLocationTypeDto();
			dto.InjectFrom(domain);
			dto.CdsGoodsLocationTypeId = domain.Id;

			
			
						return dto;
		}
	}
}
