namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsGoodsLocationQualifierDtoMapper
	{
		public static ICdsGoodsLocationQualifier ToDomain(this CdsGoodsLocationQualifierDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocationQualifier>(dto.CdsGoodsLocationQualifierId);
			domain.InjectFrom(dto);
			
// Setting the key last means nothing copied by InjectFrom can leave Id different from the DTO key.
domain.Id = dto.CdsGoodsLocationQualifierId;
			
			
			
						return domain;
		}

		public static CdsGoodsLocationQualifierDto ToDto(this ICdsGoodsLocationQualifier domain)
		{
			var dto = new CdsGoodsLocationQualifierDto();
			dto.InjectFrom(domain);
			dto.CdsGoodsLocationQualifierId = domain.Id;

			
			
						return dto;
		}
	}
}
