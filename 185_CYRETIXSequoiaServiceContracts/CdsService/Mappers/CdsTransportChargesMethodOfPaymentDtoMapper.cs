/*
 * Maps a CDS transport charges method of payment between its DTO and its domain entity. Only flat
 * properties exist, and InjectFrom copies them by name and type. The DTO key
 * CdsTransportChargesMethodOfPaymentId becomes the entity's creation key, and ToDto explicitly
 * restores it from Id, because the differing names are not matched.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsTransportChargesMethodOfPaymentDtoMapper
	{
		public static ICdsTransportChargesMethodOfPayment ToDomain(this CdsTransportChargesMethodOfPaymentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTransportChargesMethodOfPayment>(dto.CdsTransportChargesMethodOfPaymentId);
			domain.InjectFrom(dto);
			
			
			
						return domain;
		}

		public static CdsTransportChargesMethodOfPaymentDto ToDto(this ICdsTransportChargesMethodOfPayment domain)
		{
			var dto = new CdsTransportChargesMethodOfPaymentDto();
			dto.InjectFrom(domain);
			dto.CdsTransportChargesMethodOfPaymentId = domain.Id;

			
			
						return dto;
		}
	}
}
