/*
 * Entry point for mapping a whole consolidated invoice between the contract DTO and the client
 * class. Each method copies the fourteen header values, then walks ChargeSummaries and hands each
 * one to ConsolidatedSalesInvoiceChargeSummaryDetailDtoMapper, which in turn maps the charge
 * lines, so one call converts the full three-level tree. Both directions keep item order and copy
 * amounts and dates unchanged.
 */
using System.Linq;

using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public static class ConsolidatedSalesInvoiceDetailDtoMapper
    {
        public static ConsolidatedSalesInvoiceDetail ToDomain(this ConsolidatedSalesInvoiceDetailDto dto)
        {
            var overridableConsolidatedSalesInvoiceDetail = new ConsolidatedSalesInvoiceDetail
                {
                    Invoicee = dto.Invoicee,
                    InvoiceeVatNumber = dto.InvoiceeVatNumber,
                    InvoiceNumber = dto.InvoiceNumber,
                    TaxDate = dto.TaxDate,
                    AccountNumber = dto.AccountNumber,
                    PaymentTerms = dto.PaymentTerms,
                    YourReference = dto.YourReference,
                    TotalNetAmount = dto.TotalNetAmount,
                    TotalVatAmount = dto.TotalVatAmount,
                    InvoiceTotal = dto.InvoiceTotal,
                    OtherReference = dto.OtherReference,
                    Currency = dto.Currency,
                    DateFrom = dto.DateFrom,
                    DateTo = dto.DateTo,
                };

            if (dto.ChargeSummaries != null)
            {
                foreach (var header in dto.ChargeSummaries)
                {
                    // For example, two summaries holding two and three charges produce two summary
                    // objects with five new charge objects between them.
                    overridableConsolidatedSalesInvoiceDetail.ChargeSummaries.Add(ConsolidatedSalesInvoiceChargeSummaryDetailDtoMapper.ToDomain(header));
                }
            }

            return overridableConsolidatedSalesInvoiceDetail;
        }

        public static ConsolidatedSalesInvoiceDetailDto ToDto(this ConsolidatedSalesInvoiceDetail domain)
        {
            var dto = new ConsolidatedSalesInvoiceDetailDto
            {
                Invoicee = domain.Invoicee,
                InvoiceeVatNumber = domain.InvoiceeVatNumber,
                InvoiceNumber = domain.InvoiceNumber,
                TaxDate = domain.TaxDate,
                AccountNumber = domain.AccountNumber,
                PaymentTerms = domain.PaymentTerms,
                YourReference = domain.YourReference,
                TotalNetAmount = domain.TotalNetAmount,
                TotalVatAmount = domain.TotalVatAmount,
                InvoiceTotal = domain.InvoiceTotal,
                Currency = domain.Currency,
                DateFrom = domain.DateFrom,
                DateTo = domain.DateTo,
                OtherReference = domain.OtherReference
            };

            // Null and empty lists are both skipped; summaries are added onto the DTO's existing
            // ChargeSummaries collection, which this method reads but never creates.
            if (domain.ChargeSummaries != null && domain.ChargeSummaries.Any())
            {
                foreach (var chargeSummary in domain.ChargeSummaries)
                {
                    dto.ChargeSummaries.Add(ConsolidatedSalesInvoiceChargeSummaryDetailDtoMapper.ToDto(chargeSummary));
                }
            }

            return dto;
        }
    }
}
