/*
 * Converts a CDS message duty/VAT record between its DTO and its domain entity. The provider
 * creates the entity keyed by CdsMessageDutyVatId, and the matching properties are injected. The
 * reverse direction copies the properties and moves Id into CdsMessageDutyVatId.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsMessageDutyVatDtoMapper
	{
		public static ICdsMessageDutyVat ToDomain(this CdsMessageDutyVatDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageDutyVat>(dto.CdsMessageDutyVatId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsMessageDutyVatDto ToDto(this ICdsMessageDutyVat domain)
		{
			var dto = new CdsMessageDutyVatDto();
			dto.InjectFrom(domain);
			dto.CdsMessageDutyVatId = domain.Id;

			
			
						return dto;
		}
	}
}
