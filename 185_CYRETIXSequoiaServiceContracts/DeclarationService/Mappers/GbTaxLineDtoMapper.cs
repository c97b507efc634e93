/*
 * Converts a tax line between DTO and domain entity. InjectFrom covers the fields with matching
 * names and types, and the id is copied by hand between GbTaxLineId and Id. The payment method,
 * override code, tax rate and tax type lookups each go through their lookup mapper, but only when
 * present, so a missing lookup is never passed to a mapper.
 */
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbTaxLineDtoMapper
	{
        public static IGbTaxLine ToDomain(this GbTaxLineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbTaxLine>(dto.GbTaxLineId);
			domain.InjectFrom(dto);
			
			
			// The DTO's MethodOfPayment is converted by TaxPaymentMethodLookupDtoMapper and
			// OverrideCode by TaxOverrideCodeLookupDtoMapper, so the property names and the mapper
			// names do not line up.
			if (dto.MethodOfPayment != null)
			{
				domain.MethodOfPayment = TaxPaymentMethodLookupDtoMapper.ToDomain(dto.MethodOfPayment, domainEntitiesProvider);
			}
			if (dto.OverrideCode != null)
			{
				domain.OverrideCode = TaxOverrideCodeLookupDtoMapper.ToDomain(dto.OverrideCode, domainEntitiesProvider);
			}
			if (dto.TaxRate != null)
			{
				domain.TaxRate = TaxRateLookupDtoMapper.ToDomain(dto.TaxRate, domainEntitiesProvider);
			}
			if (dto.TaxType != null)
			{
				domain.TaxType = TaxTypeLookupDtoMapper.ToDomain(dto.TaxType, domainEntitiesProvider);
			}
			return domain;
		}

		public static GbTaxLineDto ToDto(this IGbTaxLine domain)
		{
			var dto = new GbTaxLineDto();
			dto.InjectFrom(domain);
			// The id is set after InjectFrom, so the domain Id takes precedence over anything the
			// injection wrote.
			dto.GbTaxLineId = domain.Id;
				
			
			if (domain.MethodOfPayment != null)
			{
				dto.MethodOfPayment = TaxPaymentMethodLookupDtoMapper.ToDto(domain.MethodOfPayment);
			}
			if (domain.OverrideCode != null)
			{
				dto.OverrideCode = TaxOverrideCodeLookupDtoMapper.ToDto(domain.OverrideCode);
			}
			if (domain.TaxRate != null)
			{
				dto.TaxRate = TaxRateLookupDtoMapper.ToDto(domain.TaxRate);
			}
			if (domain.TaxType != null)
			{
				dto.TaxType = TaxTypeLookupDtoMapper.ToDto(domain.TaxType);
			}
			return dto;
		}
	
	}
}
