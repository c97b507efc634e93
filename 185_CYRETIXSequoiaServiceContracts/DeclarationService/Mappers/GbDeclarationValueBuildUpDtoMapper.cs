/*
 * Maps a value build-up between its DTO and the domain entity. InjectFrom copies the matching
 * scalar properties. Six lookup-valued properties are converted on their own with the lookup
 * mapper extensions, because their DTO and domain types differ and injection skips them. These are
 * the foreign airport and five currencies: freight charge, discount, insurance, other charges and
 * VAT value adjustment. Each conversion has its own null guard, so any subset of them can be
 * absent without affecting the rest.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationValueBuildUpDtoMapper
    {

		public static IGbDeclarationValueBuildUp ToDomain(this GbDeclarationValueBuildUpDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>(dto.ValueBuildUpId);
			domain.InjectFrom(dto);
            // Only ForeignAirport is not a currency. It still goes through a lookup mapper
            // extension with the same provider.
            if (dto.ForeignAirport != null)
            {
                domain.ForeignAirport = dto.ForeignAirport.ToDomain(domainEntitiesProvider);
            }
            // Each charge has its own currency lookup, so the five currencies are converted
            // separately. For example, when only the freight and insurance currencies are set,
            // just those two are mapped and the other three keep the values they had after
            // creation and injection.
            if (dto.FreightChargeCurrency != null)
            {
                domain.FreightChargeCurrency = dto.FreightChargeCurrency.ToDomain(domainEntitiesProvider);
            }
            if (dto.DiscountCurrency != null)
            {
                domain.DiscountCurrency = dto.DiscountCurrency.ToDomain(domainEntitiesProvider);
            }
            if (dto.InsuranceCurrency != null)
            {
                domain.InsuranceCurrency = dto.InsuranceCurrency.ToDomain(domainEntitiesProvider);
            }
            if (dto.OtherChargesCurrency != null)
            {
                domain.OtherChargesCurrency = dto.OtherChargesCurrency.ToDomain(domainEntitiesProvider);
            }
            if (dto.VatValueAdjustmentCurrency != null)
            {
                domain.VatValueAdjustmentCurrency = dto.VatValueAdjustmentCurrency.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationValueBuildUpDto ToDto(this IGbDeclarationValueBuildUp domain)
		{
			var dto = new GbDeclarationValueBuildUpDto();
			dto.InjectFrom(domain);

            // This is set after injection, so ValueBuildUpId always carries the entity's Id.
            dto.ValueBuildUpId = domain.Id;
			if (domain.ForeignAirport != null)
			{
				dto.ForeignAirport = domain.ForeignAirport.ToDto();
			}
			if (domain.FreightChargeCurrency != null)
			{
				dto.FreightChargeCurrency = domain.FreightChargeCurrency.ToDto();
			}
			if (domain.DiscountCurrency != null)
			{
				dto.DiscountCurrency = domain.DiscountCurrency.ToDto();
			}
			if (domain.InsuranceCurrency != null)
			{
				dto.InsuranceCurrency = domain.InsuranceCurrency.ToDto();
			}
			if (domain.OtherChargesCurrency != null)
			{
				dto.OtherChargesCurrency = domain.OtherChargesCurrency.ToDto();
			}
			if (domain.VatValueAdjustmentCurrency != null)
			{
				dto.VatValueAdjustmentCurrency = domain.VatValueAdjustmentCurrency.ToDto();
			}
			return dto;
		}
	}
}
