/*
 * Converts a tax line response between DTO and domain entity. It follows the same steps as the tax
 * line mapper: InjectFrom, a hand copy of the id between TaxlineResponseId and Id, then one lookup
 * mapper call per non-null lookup. Here the lookup properties carry a Lookup suffix:
 * TaxRateLookup, TaxOverrideLookup, TaxTypeLookup and TaxPaymentMethodLookup. The same lookup
 * mappers are shared with GbTaxLineDtoMapper, so changing how a tax rate or tax type converts
 * affects both.
 */
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbTaxlineResponseDtoMapper
	{
        /// <summary>
        /// GbSadAcceptanceResponseDtoMapper calls this once per element when it fills
        /// TaxlineResponses. Entity creation is keyed by TaxlineResponseId.
        /// </summary>
        public static IGbTaxlineResponse ToDomain(this GbTaxlineResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbTaxlineResponse>(dto.TaxlineResponseId);
			domain.InjectFrom(dto);
			
			if (dto.TaxRateLookup != null)
			{
				domain.TaxRateLookup = TaxRateLookupDtoMapper.ToDomain(dto.TaxRateLookup, domainEntitiesProvider);
			}
			if (dto.TaxOverrideLookup != null)
			{
				domain.TaxOverrideLookup = TaxOverrideCodeLookupDtoMapper.ToDomain(dto.TaxOverrideLookup, domainEntitiesProvider);
			}
			if (dto.TaxTypeLookup != null)
			{
				domain.TaxTypeLookup = TaxTypeLookupDtoMapper.ToDomain(dto.TaxTypeLookup, domainEntitiesProvider);
			}
			if (dto.TaxPaymentMethodLookup != null)
			{
				domain.TaxPaymentMethodLookup = TaxPaymentMethodLookupDtoMapper.ToDomain(dto.TaxPaymentMethodLookup, domainEntitiesProvider);
			}
			return domain;
		}

		/// <summary>
		/// Only non-null lookups are converted. A null one leaves the DTO property as the new DTO
		/// and InjectFrom left it.
		/// </summary>
		public static GbTaxlineResponseDto ToDto(this IGbTaxlineResponse domain)
		{
			var dto = new GbTaxlineResponseDto();
			dto.InjectFrom(domain);
			dto.TaxlineResponseId = domain.Id;
				
			if (domain.TaxRateLookup != null)
			{
				dto.TaxRateLookup = TaxRateLookupDtoMapper.ToDto(domain.TaxRateLookup);
			}
			if (domain.TaxOverrideLookup != null)
			{
				dto.TaxOverrideLookup = TaxOverrideCodeLookupDtoMapper.ToDto(domain.TaxOverrideLookup);
			}
			if (domain.TaxTypeLookup != null)
			{
				dto.TaxTypeLookup = TaxTypeLookupDtoMapper.ToDto(domain.TaxTypeLookup);
			}
			if (domain.TaxPaymentMethodLookup != null)
			{
				dto.TaxPaymentMethodLookup = TaxPaymentMethodLookupDtoMapper.ToDto(domain.TaxPaymentMethodLookup);
			}
			return dto;
		}
	
	}
}
