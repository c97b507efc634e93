/*
 * Holds one site's sales invoice imagery, keyed by site: the header logo and mid panel as raw
 * bytes, plus a list of footer logos.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IJobCostingSiteConfigurationData
    {
        Guid SiteConfigurationId { get; set; }

        Guid SiteId { get; set; }

        byte[] SalesInvoiceHeaderLogo { get; set; }

        byte[] SalesInvoiceMidPanel { get; set; }

        /// <summary>
        /// Each entry ties one footer logo to a currency code.
        /// </summary>
        List<ISiteConfigurationFooterData> SalesInvoiceFooterLogos { get; set; }
    }
}
