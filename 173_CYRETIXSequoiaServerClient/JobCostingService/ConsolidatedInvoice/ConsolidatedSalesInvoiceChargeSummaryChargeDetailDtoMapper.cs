/*
 * Extension methods that convert one charge line between the service-contract DTO and the client
 * class, copying its three values in either direction.
 * ConsolidatedSalesInvoiceChargeSummaryDetailDtoMapper calls them once per charge when it maps a
 * summary.
 */
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public static class ConsolidatedSalesInvoiceChargeSummaryChargeDetailDtoMapper
    {
        /// <summary>
        /// Expects a non-null dto: reading dto.ChargeSummary on null throws NullReferenceException.
        /// </summary>
        public static ConsolidatedSalesInvoiceChargeSummaryChargeDetail ToDomain(this ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto dto)
        {
            var overridableConsolidatedSalesInvoiceChargeSummaryChargeDetail = new ConsolidatedSalesInvoiceChargeSummaryChargeDetail
                                                                                   {
                                                                                       ChargeSummary = dto.ChargeSummary,
                NetAmount = dto.NetAmount,
                VatAmount = dto.VatAmount
            };

            return overridableConsolidatedSalesInvoiceChargeSummaryChargeDetail;
        }

        /// <summary>
        /// Amounts are copied unchanged, so 100.00 net and 20.00 VAT come back as the same two
        /// values, with no rounding.
        /// </summary>
        public static ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto ToDto(this ConsolidatedSalesInvoiceChargeSummaryChargeDetail domain)
        {
            var dto = new ConsolidatedSalesInvoiceChargeSummaryChargeDetailDto
            {
                ChargeSummary = domain.ChargeSummary,
                NetAmount = domain.NetAmount,
                VatAmount = domain.VatAmount
            };

            return dto;
        }
    }
}
