namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using System.Linq;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsMessageNotificationDtoMapper
	{
		public static ICdsMessageNotification ToDomain(this CdsMessageNotificationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageNotification>(dto.CdsMessageNotificationId);
			domain.InjectFrom(dto);
			
			// Converted items are appended to the entity's existing AdditionalInformation
			// collection, in DTO order, so that collection must already be non-null after
			// creation. A null DTO list adds nothing.
			if (dto.AdditionalInformation != null)
			{
				foreach (var x in dto.AdditionalInformation)
				{
					domain.AdditionalInformation.Add(CdsNotificationMessageAdditionalInformationDtoMapper.ToDomain(x, domainEntitiesProvider));
				}
			}
			
			// These three parts are converted only when they are non-null. When one is null, the
			// entity keeps whatever value it already had.
			if (dto.BankDetails != null)
			{
				domain.BankDetails = dto.BankDetails.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.TaxDetails != null)
			{
				domain.TaxDetails = dto.TaxDetails.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Errors != null)
			{
				domain.Errors = dto.Errors.ToDomain(domainEntitiesProvider);
			}
			
						return domain;
		}

		public static CdsMessageNotificationDto ToDto(this ICdsMessageNotification domain)
		{
			var dto = new CdsMessageNotificationDto();
			dto.InjectFrom(domain);
			dto.CdsMessageNotificationId = domain.Id;

			// The Any check skips the loop for an empty list. The items are added to the DTO's
			// existing collection, which must therefore be non-null. For example, three domain
			// items produce three DTO items in the same order.
			if (domain.AdditionalInformation != null && domain.AdditionalInformation.Any())
			{
				foreach (var x in domain.AdditionalInformation)
				{
					dto.AdditionalInformation.Add(CdsNotificationMessageAdditionalInformationDtoMapper.ToDto(x));
				}
			}

			if (domain.BankDetails != null)
			{
				dto.BankDetails = domain.BankDetails.ToDto();
			}
			
			if (domain.TaxDetails != null)
			{
				dto.TaxDetails = domain.TaxDetails.ToDto();
			}
			
			if (domain.Errors != null)
			{
				dto.Errors = domain.Errors.ToDto();
			}
			
						return dto;
		}
	}
}
