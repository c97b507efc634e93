/*
 * Converts a CDS nature-of-transaction value between its DTO and its domain entity with a flat
 * copy. The entity is created keyed by CdsNatureOfTransactionId. ToDto writes Id into that field,
 * because the name-and-type injection cannot match the two differently named keys.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsNatureOfTransactionDtoMapper
	{
		public static ICdsNatureOfTransaction ToDomain(this CdsNatureOfTransactionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNatureOfTransaction>(dto.CdsNatureOfTransactionId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsNatureOfTransactionDto ToDto(this ICdsNatureOfTransaction domain)
		{
			var dto = new CdsNatureOfTransactionDto();
			dto.InjectFrom(domain);
			dto.CdsNatureOfTransactionId = domain.Id;

			
			
						return dto;
		}
	}
}
