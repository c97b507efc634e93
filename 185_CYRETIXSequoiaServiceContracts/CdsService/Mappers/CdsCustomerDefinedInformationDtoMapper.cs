/*
 * Converts CDS customer-defined information between its DTO and its domain entity. Only flat
 * properties are involved, and InjectFrom copies them by name and type. The DTO key
 * CdsCustomerDefinedInformationId becomes the entity key on creation and is restored from Id on
 * the way back. For example, 12 in gives an entity with Id 12, and that entity maps back to 12.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsCustomerDefinedInformationDtoMapper
	{
		public static ICdsCustomerDefinedInformation ToDomain(this CdsCustomerDefinedInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsCustomerDefinedInformation>(dto.CdsCustomerDefinedInformationId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsCustomerDefinedInformationDto ToDto(this ICdsCustomerDefinedInformation domain)
		{
			var dto = new CdsCustomerDefinedInformationDto();
			dto.InjectFrom(domain);
			dto.CdsCustomerDefinedInformationId = domain.Id;

			
			
						return dto;
		}
	}
}
