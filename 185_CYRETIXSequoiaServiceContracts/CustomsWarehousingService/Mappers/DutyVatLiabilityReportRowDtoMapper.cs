/*
 * Converts duty and VAT liability report rows between DTO and domain entity, copying matching
 * properties with ValueInjecter and pairing the DTO's StockItemId with the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class DutyVatLiabilityReportRowDtoMapper
    {
        public static IDutyVatLiabilityReportRow ToDomain(this DutyVatLiabilityReportRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's StockItemId is the identifier handed to the provider when the entity is
            // created.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IDutyVatLiabilityReportRow>(dto.StockItemId);
            entity.InjectFrom(dto);
            return entity;
        }

        public static DutyVatLiabilityReportRowDto ToDto(this IDutyVatLiabilityReportRow domain)
        {
            var dto = new DutyVatLiabilityReportRowDto();
            dto.InjectFrom(domain);
            // Set after injection because Id and StockItemId differ in name, so InjectFrom does
            // not copy one into the other.
            dto.StockItemId = domain.Id;
            return dto;
        }
    }
}
