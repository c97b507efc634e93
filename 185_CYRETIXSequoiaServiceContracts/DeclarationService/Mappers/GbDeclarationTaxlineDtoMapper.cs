/*
 * Maps a declaration tax line between its DTO and the domain entity. InjectFrom copies the
 * matching scalar properties. TaxRate, TaxType, OverrideCode and MethodOfPayment are lookup
 * objects whose types differ between the two sides, so injection leaves them out. Each one is then
 * converted with the lookup mapper extensions and its own null guard. A missing lookup does not
 * stop the others from being converted.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{

    public static class GbDeclarationTaxlineDtoMapper
    {

		public static IGbDeclarationTaxline ToDomain(this GbDeclarationTaxlineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>(dto.TaxlineId);
			domain.InjectFrom(dto);
            // The four lookups are independent. For example, a DTO with TaxRate and TaxType set,
            // but OverrideCode and MethodOfPayment null, gets only the first two converted.
            if (dto.TaxRate != null)
            {
                // Every converted lookup is built through the same provider that created the tax
                // line.
                domain.TaxRate = dto.TaxRate.ToDomain(domainEntitiesProvider);
            }
            if (dto.TaxType != null)
            {
                domain.TaxType = dto.TaxType.ToDomain(domainEntitiesProvider);
            }
            if (dto.OverrideCode != null)
            {
                domain.OverrideCode = dto.OverrideCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.MethodOfPayment != null)
            {
                domain.MethodOfPayment = dto.MethodOfPayment.ToDomain(domainEntitiesProvider);
            }
            return domain;
		}

		public static GbDeclarationTaxlineDto ToDto(this IGbDeclarationTaxline domain)
		{
			var dto = new GbDeclarationTaxlineDto();
			dto.InjectFrom(domain);

            dto.TaxlineId = domain.Id;
			if (domain.TaxRate != null)
			{
				dto.TaxRate = domain.TaxRate.ToDto();
			}
			if (domain.TaxType != null)
			{
				dto.TaxType = domain.TaxType.ToDto();
			}
			if (domain.OverrideCode != null)
			{
				dto.OverrideCode = domain.OverrideCode.ToDto();
			}
			if (domain.MethodOfPayment != null)
			{
				dto.MethodOfPayment = domain.MethodOfPayment.ToDto();
			}
			return dto;
		}
	}
}
