/*
 * Maps a declaration-state tax record (its duty, VAT and other totals) between DTO and domain
 * entity. Each item-revenue entry is then converted through that entry's own mapper extension, and
 * the same entities provider is passed down so nested entities are created by it too. Entries are
 * appended to the target's existing ItemRevenue collection in source order.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using System.Linq;
    using Common.Domain.Entities.Cds;
    using Common.Domain.Factories;
    using Dto;

    public static class CdsDeclarationStateTaxDtoMapper
    {
        public static ICdsDeclarationStateTax ToDomain(this CdsDeclarationStateTaxDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsDeclarationStateTax domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateTax>(dto.CdsDeclarationStateTaxId);
            domain.TotalDuty = dto.TotalDuty;
            domain.TotalVat = dto.TotalVat;
            domain.TotalOther = dto.TotalOther;

            // A null list leaves the entity's ItemRevenue unchanged; the three totals are set
            // either way.
            if (dto.ItemRevenue != null)
            {
                foreach (var taxDetailDto in dto.ItemRevenue)
                {
                    domain.ItemRevenue.Add(taxDetailDto.ToDomain(domainEntitiesProvider));
                }
            }

            
            return domain;
        }

        public static CdsDeclarationStateTaxDto ToDto(this ICdsDeclarationStateTax domain)
        {
            var dto = new CdsDeclarationStateTaxDto();
            dto.CdsDeclarationStateTaxId = domain.Id;
            dto.TotalDuty = domain.TotalDuty;
            dto.TotalVat = domain.TotalVat;
            dto.TotalOther = domain.TotalOther;

            // Null and empty lists both result in no appended entries.
            if (domain.ItemRevenue != null && domain.ItemRevenue.Any())
            {
                foreach (var itemRevenue in domain.ItemRevenue)
                {
                    dto.ItemRevenue.Add(itemRevenue.ToDto());
                }
            }

            return dto;
        }
    }
}
