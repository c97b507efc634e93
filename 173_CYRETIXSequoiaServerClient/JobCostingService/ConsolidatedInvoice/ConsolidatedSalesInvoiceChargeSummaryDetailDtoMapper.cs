/*
 * Converts one job's charge summary between the contract DTO and the client class by copying the
 * fourteen scalar values, then mapping each charge line through
 * ConsolidatedSalesInvoiceChargeSummaryChargeDetailDtoMapper.
 * ConsolidatedSalesInvoiceDetailDtoMapper calls these methods once per summary, so a whole invoice
 * is mapped as a tree: invoice, then summaries, then charges. Totals pass through as given;
 * nothing here sums the charges or checks them against the totals.
 */
using System.Linq;

using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public static class ConsolidatedSalesInvoiceChargeSummaryDetailDtoMapper
    {
        public static ConsolidatedSalesInvoiceChargeSummaryDetail ToDomain(this ConsolidatedSalesInvoiceChargeSummaryDetailDto dto)
        {
            var overridableConsolidatedSalesInvoiceChargeSummaryDetail = new ConsolidatedSalesInvoiceChargeSummaryDetail
                                                                             {
                                                                                 AssociatedJobCostingHeaderId = dto.AssociatedJobCostingHeaderId,
                OurReference = dto.OurReference,
                Shipper = dto.Shipper,
                Consignee = dto.Consignee,
                Origin = dto.Origin,
                Destination = dto.Destination,
                Packages = dto.Packages,
                ChargeableWeight = dto.ChargeableWeight,
                Master = dto.Master,
                House = dto.House,
                Transport = dto.Transport,
                Description = dto.Description,
                TotalNetAmount = dto.TotalNetAmount,
                TotalVatAmount = dto.TotalVatAmount
            };

            // A null Charges on the DTO yields an empty list rather than null, because the
            // constructor has already created one.
            if (dto.Charges != null)
            {
                foreach (var charge in dto.Charges)
                {
                    overridableConsolidatedSalesInvoiceChargeSummaryDetail.Charges.Add(ConsolidatedSalesInvoiceChargeSummaryChargeDetailDtoMapper.ToDomain(charge));
                }
            }

            return overridableConsolidatedSalesInvoiceChargeSummaryDetail;
        }

        public static ConsolidatedSalesInvoiceChargeSummaryDetailDto ToDto(this ConsolidatedSalesInvoiceChargeSummaryDetail domain)
        {
            // AssociatedJobCostingHeaderId is listed last here but is still copied, so all
            // fourteen scalars round-trip.
            var dto = new ConsolidatedSalesInvoiceChargeSummaryDetailDto
                {
                    OurReference = domain.OurReference,
                    Shipper = domain.Shipper,
                    Consignee = domain.Consignee,
                    Origin = domain.Origin,
                    Destination = domain.Destination,
                    Packages = domain.Packages,
                    ChargeableWeight = domain.ChargeableWeight,
                    Master = domain.Master,
                    House = domain.House,
                    Transport = domain.Transport,
                    Description = domain.Description,
                    TotalNetAmount = domain.TotalNetAmount,
                    TotalVatAmount = domain.TotalVatAmount,
                    AssociatedJobCostingHeaderId = domain.AssociatedJobCostingHeaderId
                };

            // Skips both a null and an empty list, leaving dto.Charges untouched; charges are
            // added onto the collection the DTO already exposes, which this method reads but never
            // creates.
            if (domain.Charges != null && domain.Charges.Any())
            {
                foreach (var charge in domain.Charges)
                {
                    dto.Charges.Add(ConsolidatedSalesInvoiceChargeSummaryChargeDetailDtoMapper.ToDto(charge));
                }
            }

            return dto;
        }
    }
}
