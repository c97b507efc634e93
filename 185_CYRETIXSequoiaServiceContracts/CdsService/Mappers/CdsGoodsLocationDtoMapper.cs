namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
	using Omu.ValueInjecter;
	
	public static class CdsGoodsLocationDtoMapper
	{
		public static ICdsGoodsLocation ToDomain(this CdsGoodsLocationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocation>(dto.CdsGoodsLocationId);
			domain.InjectFrom(dto);
			
// Id is assigned again after the injection, so the entity ends up with the DTO key whatever the
// factory or the copy left in it.
domain.Id = dto.CdsGoodsLocationId;
			
			// Each nested lookup is converted only when it is present. When it is null, the target
			// property keeps the value it had after creation and injection.
			if (dto.DefaultShed != null)
			{
				domain.DefaultShed = dto.DefaultShed.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.GoodsLocationCountry != null)
			{
				domain.GoodsLocationCountry = dto.GoodsLocationCountry.ToDomain(domainEntitiesProvider);
			}
			
						return domain;
		}

		public static CdsGoodsLocationDto ToDto(this ICdsGoodsLocation domain)
		{
			var dto = new CdsGoodsLocationDto();
			dto.InjectFrom(domain);
			dto.CdsGoodsLocationId = domain.Id;


			if (domain.DefaultShed != null)
			{
				dto.DefaultShed = domain.DefaultShed.ToDto();
			}
			
			if (domain.GoodsLocationCountry != null)
			{
				dto.GoodsLocationCountry = domain.GoodsLocationCountry.ToDto();
			}
			
						return dto;
		}
	}
}
