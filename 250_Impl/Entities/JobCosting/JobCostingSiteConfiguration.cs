/*
 * Holds per-site settings for sales invoices: a header logo and a mid panel as raw byte arrays, a
 * list of footer logos, and the Guid of the site they belong to.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    public class JobCostingSiteConfiguration : IJobCostingSiteConfiguration
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IJobCostingSiteConfiguration

        /// <summary>
        /// The byte arrays are stored as given, with no format or size check here.
        /// </summary>
        public byte[] SalesInvoiceHeaderLogo { get; set; }

        public byte[] SalesInvoiceMidPanel { get; set; }

        /// <summary>
        /// Has no initialiser, so it is null until set.
        /// </summary>
        public List<ISiteConfigurationFooter> SalesInvoiceFooterLogos { get; set; }

        public Guid SiteId { get; set; }

        #endregion
    }
}
