/*
 * Maps item-level tax between DTO and domain entity. The DTO's DutyVat list pairs with the
 * domain's TaxDetails collection. Because the names differ, injection cannot link them, so each
 * direction copies that list element by element with the element mapper extensions after injecting
 * the scalar properties.
 */
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsItemLevelTaxDtoMapper
    {
        public static ICdsItemLevelTax ToDomain(this CdsItemLevelTaxDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsItemLevelTax>(dto.CdsItemLevelTaxId);

            domain.InjectFrom(dto);

            // Each DutyVat entry becomes one TaxDetails entry, appended to the entity's existing
            // collection. A null list adds nothing.
            if (dto.DutyVat != null)
            {
                foreach (var item in dto.DutyVat)
                {
                    domain.TaxDetails.Add(item.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CdsItemLevelTaxDto ToDto(this ICdsItemLevelTax domain)
        {
            var dto = new CdsItemLevelTaxDto();

            dto.InjectFrom(domain);

            dto.CdsItemLevelTaxId = domain.Id;

            // The reverse pairing writes TaxDetails back into DutyVat. It is skipped when
            // TaxDetails is null or empty.
            if (domain.TaxDetails != null && domain.TaxDetails.Any())
            {
                foreach (var item in domain.TaxDetails)
                {
                    dto.DutyVat.Add(item.ToDto());
                }
            }

            return dto;
        }
    }
}
