/*
 * Maps a JobCosting SiteConfiguration row for PetaPoco: a caller-assigned Guid key, the SiteID it
 * belongs to, and two binary columns for the sales-invoice header logo and mid panel.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models
{
    [TableName("[JobCosting].[SiteConfiguration]"), PrimaryKey("SiteConfigurationID", autoIncrement = false)]
    public class JobCostingSiteConfigurationPoco
    {
        [Column("SiteConfigurationID")]
        public Guid SiteConfigurationId { get; set; }

        [Column("SiteID")]
        public Guid SiteId { get; set; }

        [Column("SalesInvoiceHeaderLogo")]
        public byte[] SalesInvoiceHeaderLogo { get; set; }

        [Column("SalesInvoiceMidPanel")]
        public byte[] SalesInvoiceMidPanel { get; set; }
    }
}
