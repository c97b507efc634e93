/*
 * Converts an item amendment taxline response between DTO and domain form. Each lookup value comes
 * as a current and a previous pair, covering method of payment, tax override code, tax rate and
 * tax type. ValueInjecter copies the plain same-named properties first, then each lookup is
 * converted separately through the LookupService mapper extensions. The identity is
 * ItemAmendentTaxlineResponseId on the DTO and Id on the domain.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbItemAmendentTaxlineResponseMapper
    {
        public static IGbItemAmendmentTaxlineResponse ToDomain(this GbItemAmendmentTaxlineResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's ItemAmendentTaxlineResponseId becomes the entity's identity at creation;
            // the assignment in ToDto is its counterpart.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbItemAmendmentTaxlineResponse>(dto.ItemAmendentTaxlineResponseId);
            domain.InjectFrom(dto);
            // Each pair is handled independently, so a DTO that carries only a current value
            // leaves the previous one unset; for example, a null PreviousTaxRate with a set
            // CurrentTaxRate maps just the current rate.
            if (dto.CurrentMethodOfPayment != null)
            {
                domain.CurrentMethodOfPayment = dto.CurrentMethodOfPayment.ToDomain(domainEntitiesProvider);
            }
            if (dto.PreviousMethodOfPayment != null)
            {
                domain.PreviousMethodOfPayment = dto.PreviousMethodOfPayment.ToDomain(domainEntitiesProvider);
            }
            if (dto.CurrentTaxOverrideCode != null)
            {
                domain.CurrentTaxOverrideCode = dto.CurrentTaxOverrideCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.PreviousTaxOverrideCode != null)
            {
                domain.PreviousTaxOverrideCode = dto.PreviousTaxOverrideCode.ToDomain(domainEntitiesProvider);
            }
            if (dto.CurrentTaxRate != null)
            {
                domain.CurrentTaxRate = dto.CurrentTaxRate.ToDomain(domainEntitiesProvider);
            }
            if (dto.PreviousTaxRate != null)
            {
                domain.PreviousTaxRate = dto.PreviousTaxRate.ToDomain(domainEntitiesProvider);
            }
            if (dto.CurrentTaxType != null)
            {
                domain.CurrentTaxType = dto.CurrentTaxType.ToDomain(domainEntitiesProvider);
            }
            if (dto.PreviousTaxType != null)
            {
                domain.PreviousTaxType = dto.PreviousTaxType.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        /// <summary>
        /// Builds a fresh DTO; domain must not be null, because its Id is read unconditionally.
        /// </summary>
        public static GbItemAmendmentTaxlineResponseDto ToDto(this IGbItemAmendmentTaxlineResponse domain)
        {
            var dto = new GbItemAmendmentTaxlineResponseDto();
            dto.InjectFrom(domain);
            // This is set after injection so the domain Id, whose name differs, lands in the DTO's
            // identity field.
            dto.ItemAmendentTaxlineResponseId = domain.Id;
            // Null domain lookups are skipped, leaving the matching DTO property as the new DTO
            // and the injection left it.
            if (domain.CurrentMethodOfPayment != null)
            {
                dto.CurrentMethodOfPayment = domain.CurrentMethodOfPayment.ToDto();
            }
            if (domain.PreviousMethodOfPayment != null)
            {
                dto.PreviousMethodOfPayment = domain.PreviousMethodOfPayment.ToDto();
            }
            if (domain.CurrentTaxOverrideCode != null)
            {
                dto.CurrentTaxOverrideCode = domain.CurrentTaxOverrideCode.ToDto();
            }
            if (domain.PreviousTaxOverrideCode != null)
            {
                dto.PreviousTaxOverrideCode = domain.PreviousTaxOverrideCode.ToDto();
            }
            if (domain.CurrentTaxRate != null)
            {
                dto.CurrentTaxRate = domain.CurrentTaxRate.ToDto();
            }
            if (domain.PreviousTaxRate != null)
            {
                dto.PreviousTaxRate = domain.PreviousTaxRate.ToDto();
            }
            if (domain.CurrentTaxType != null)
            {
                dto.CurrentTaxType = domain.CurrentTaxType.ToDto();
            }
            if (domain.PreviousTaxType != null)
            {
                dto.PreviousTaxType = domain.PreviousTaxType.ToDto();
            }
            return dto;
        }
    }
}
