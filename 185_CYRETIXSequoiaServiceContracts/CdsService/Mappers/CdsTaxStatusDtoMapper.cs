/*
 * Converts a CDS tax status between its DTO and its domain entity. The entity is created under
 * CdsTaxStatusId and its matching properties are injected. ToDto copies them back and sets
 * CdsTaxStatusId from Id, so 42 maps to 42 in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsTaxStatusDtoMapper
	{
		public static ICdsTaxStatus ToDomain(this CdsTaxStatusDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxStatus>(dto.CdsTaxStatusId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsTaxStatusDto ToDto(this ICdsTaxStatus domain)
		{
			var dto = new CdsTaxStatusDto();
			dto.InjectFrom(domain);
			dto.CdsTaxStatusId = domain.Id;

			
			
						return dto;
		}
	}
}
