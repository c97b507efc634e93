namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using System.Linq;
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class CdsTaxDetailsDtoMapper
	{
		public static ICdsTaxDetails ToDomain(this CdsTaxDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxDetails>(dto.CdsTaxDetailsId);
			domain.InjectFrom(dto);
			
			// Each converted item is appended to the entity's existing list, which must be
			// non-null, and the DTO order is kept. A null DTO list leaves the entity list as it
			// was.
			if (dto.HeaderLevelTax != null)
			{
				foreach (var x in dto.HeaderLevelTax)
				{
					domain.HeaderLevelTax.Add(CdsHeaderLevelTaxDtoMapper.ToDomain(x, domainEntitiesProvider));
				}
			}
			
			if (dto.ItemLevelTax != null)
			{
				foreach (var x in dto.ItemLevelTax)
				{
					domain.ItemLevelTax.Add(CdsItemLevelTaxDtoMapper.ToDomain(x, domainEntitiesProvider));
				}
			}
			
			if (dto.TaxStatus != null)
			{
				domain.TaxStatus = dto.TaxStatus.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.DefermentDetails != null)
			{
				domain.DefermentDetails = dto.DefermentDetails.ToDomain(domainEntitiesProvider);
			}
			// IsPva is copied only when it has a value. When it is null, the entity keeps what the
			// factory or InjectFrom put there.
			if (dto.IsPva.HasValue) 
			{
				domain.IsPva = dto.IsPva;
			}

						return domain;
		}

		public static CdsTaxDetailsDto ToDto(this ICdsTaxDetails domain)
		{
			var dto = new CdsTaxDetailsDto();
			dto.InjectFrom(domain);
			dto.CdsTaxDetailsId = domain.Id;

			// An empty or null list is skipped. A list of two header taxes produces two DTO
			// entries, added in the same order to the DTO's existing collection.
			if (domain.HeaderLevelTax != null && domain.HeaderLevelTax.Any())
			{
				foreach (var x in domain.HeaderLevelTax)
				{
					dto.HeaderLevelTax.Add(CdsHeaderLevelTaxDtoMapper.ToDto(x));
				}
			}

			if (domain.ItemLevelTax != null && domain.ItemLevelTax.Any())
			{
				foreach (var x in domain.ItemLevelTax)
				{
					dto.ItemLevelTax.Add(CdsItemLevelTaxDtoMapper.ToDto(x));
				}
			}
			
			if (domain.TaxStatus != null)
			{
				dto.TaxStatus = domain.TaxStatus.ToDto();
			}
			
			if (domain.DefermentDetails != null)
			{
				dto.DefermentDetails = domain.DefermentDetails.ToDto();
			}
			if (domain.IsPva.HasValue) 
			{
				dto.IsPva = domain.IsPva;
			}

						return dto;
		}
	}
}
