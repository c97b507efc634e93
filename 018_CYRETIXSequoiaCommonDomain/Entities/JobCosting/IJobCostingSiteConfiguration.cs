/*
 * Describes per-site invoice artwork for the site identified by SiteId: the header logo and mid
 * panel as raw bytes, plus a list of footer logos.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingSiteConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        byte[] SalesInvoiceHeaderLogo { get; set; }
        byte[] SalesInvoiceMidPanel { get; set; }
        List<ISiteConfigurationFooter> SalesInvoiceFooterLogos { get; set; }
        Guid SiteId { get; set; }
    }
}
