/*
 * Defines internal data records for per-site job costing configuration: the sales invoice header
 * logo, the mid panel and currency-specific footer logos. It converts them to and from the service
 * DTO and the domain footer type. Unlike the ValueInjecter-based converters elsewhere, every
 * property is copied by hand, so a property added to a DTO or record must also be added here.
 * Footer lists are converted element by element through the footer overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;


namespace CYRETIX.Sequoia.Configuration.JobCosting.Model
{
    class SiteConfigurationFooterData: ISiteConfigurationFooterData
    {
        public string CurrencyCode { get; set; }

        public bool IsDefault { get; set; }

        public byte[] FooterLogo { get; set; }
    }

    class JobCostingSiteConfigurationData : IJobCostingSiteConfigurationData
    {
        public Guid SiteConfigurationId { get; set; }

        public Guid SiteId { get; set; }

        public byte[] SalesInvoiceHeaderLogo { get; set; }

        public byte[] SalesInvoiceMidPanel { get; set; }

        /// <summary>
        /// Left null by ToData when the DTO's list is null; an empty list stays empty.
        /// </summary>
        public List<ISiteConfigurationFooterData> SalesInvoiceFooterLogos { get; set; }
    }

    
    public static class JobCostingSiteConfigurationExtensions
    {
        public static IJobCostingSiteConfigurationData ToData(this JobCostingSiteConfigurationDto dto)
        {
            // Byte arrays are assigned, not cloned, so the record and the DTO share the same logo
            // buffers.
            var data = new JobCostingSiteConfigurationData { SiteConfigurationId = dto.SiteConfigurationId,
                SiteId = dto.SiteId,
                SalesInvoiceHeaderLogo = dto.SalesInvoiceHeaderLogo,
                SalesInvoiceMidPanel = dto.SalesInvoiceMidPanel,
                SalesInvoiceFooterLogos = dto.SalesInvoiceFooterLogos?.Select(x => x.ToData()).ToList()
            };
            return data;
        }

        public static JobCostingSiteConfigurationDto ToDto(this IJobCostingSiteConfigurationData data)
        {
            // Mirrors ToData in reverse; a null footer list stays null rather than becoming empty.
            var dto = new JobCostingSiteConfigurationDto
            {
                SiteConfigurationId = data.SiteConfigurationId,
                SalesInvoiceHeaderLogo = data.SalesInvoiceHeaderLogo,
                SalesInvoiceMidPanel = data.SalesInvoiceMidPanel,
                SiteId = data.SiteId,
                SalesInvoiceFooterLogos = data.SalesInvoiceFooterLogos?.Select(x=>x.ToDTo()).ToList()
            };
            return dto;
        }

        /// <summary>
        /// Two ToData overloads differ only in source type: this one takes the contract DTO, the
        /// next the domain footer.
        /// </summary>
        public static ISiteConfigurationFooterData ToData(this SiteConfigurationFooterDto footerDomain)
        {
            var footer = new SiteConfigurationFooterData
            {
                FooterLogo =  footerDomain.FooterLogo,
                CurrencyCode = footerDomain.CurrencyCode,
                IsDefault = footerDomain.IsDefault
            };
            return footer;
        }

        public static ISiteConfigurationFooterData ToData(this ISiteConfigurationFooter footerDomain)
        {
            var footer = new SiteConfigurationFooterData
            {
                FooterLogo = footerDomain.FooterLogo,
                CurrencyCode = footerDomain.CurrencyCode,
                IsDefault = footerDomain.IsDefault
            };
            return footer;
        }

        /// <summary>
        /// Used by ToDto for each footer; the capitalisation of its name differs from ToDto, so
        /// calls must spell it as written.
        /// </summary>
        public static SiteConfigurationFooterDto ToDTo(this ISiteConfigurationFooterData footerDomain)
        {
            var footer = new SiteConfigurationFooterDto
            {
                FooterLogo = footerDomain.FooterLogo,
                CurrencyCode = footerDomain.CurrencyCode,
                IsDefault = footerDomain.IsDefault
            };
            return footer;
        }
    }
}
