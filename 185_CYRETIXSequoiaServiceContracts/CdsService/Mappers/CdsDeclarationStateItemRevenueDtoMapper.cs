namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using System.Linq;
    using Common.Domain.Entities.Cds;
    using Common.Domain.Factories;
    using Dto;

    public static class CdsDeclarationStateItemRevenueDtoMapper
    {
        public static ICdsDeclarationStateItemRevenue ToDomain(
            this CdsDeclarationStateItemRevenueDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStateItemRevenue>(dto.CdsDeclarationStateItemRevenueId);
            domain.Number = dto.Number;
            domain.CommodityCode = dto.CommodityCode;
            domain.FirstAdditionalCommodityCode = dto.FirstAdditionalCommodityCode;

            // A null DTO list adds nothing. A non-null list relies on the entity from the provider
            // already holding a TaxDetails collection.
            if (dto.TaxDetails != null)
            {
                foreach (var taxDetailDto in dto.TaxDetails)
                {
                    domain.TaxDetails.Add(taxDetailDto.ToDomain(domainEntitiesProvider));
                }
            }


            return domain;
        }

        public static CdsDeclarationStateItemRevenueDto ToDto(
            this ICdsDeclarationStateItemRevenue domain)
        {
            var dto = new CdsDeclarationStateItemRevenueDto();
            dto.CdsDeclarationStateItemRevenueId = domain.Id;
            dto.Number = domain.Number;
            dto.CommodityCode = domain.CommodityCode;
            dto.FirstAdditionalCommodityCode = domain.FirstAdditionalCommodityCode;
            // Null and empty domain lists both leave the DTO's TaxDetails as constructed. With two
            // entries, two converted details are appended in their source order.
            if (domain.TaxDetails != null && domain.TaxDetails.Any())
            {
                foreach (var taxDetail in domain.TaxDetails)
                {
                    dto.TaxDetails.Add(taxDetail.ToDto());
                }
            }

            return dto;
        }
    }
}
