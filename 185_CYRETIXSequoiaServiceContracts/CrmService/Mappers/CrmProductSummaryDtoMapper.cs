/*
 * Converts between CrmProductSummaryDto and ICrmProductSummary, keyed by ProductId just as
 * CrmProductDtoMapper is.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class CrmProductSummaryDtoMapper
    {
        public static ICrmProductSummary ToDomain(this CrmProductSummaryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A summary is created under the product's id, so a product and its summary share one
            // key value.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmProductSummary>(dto.ProductId);

            entity.InjectFrom(dto);
            entity.Id = dto.ProductId;

            return entity;
        }

        public static CrmProductSummaryDto ToDto(this ICrmProductSummary domain)
        {
            var dto = new CrmProductSummaryDto();
            dto.InjectFrom(domain);
            // Writes the domain Id back into ProductId, which injection does not fill.
            dto.ProductId = domain.Id;

            return dto;
        }
    }
}
