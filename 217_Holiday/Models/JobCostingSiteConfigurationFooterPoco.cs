/*
 * Maps a row of the JobCosting SiteConfigurationFooter table: its own Guid key, the
 * SiteConfigurationID it is stored against, a currency code, a default flag and the footer logo
 * bytes.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models
{
    [TableName("[JobCosting].[SiteConfigurationFooter]"), PrimaryKey("SiteConfigurationFooterID", autoIncrement = false)]
    public class JobCostingSiteConfigurationFooterPoco
    {
        [Column("SiteConfigurationFooterID")]
        public Guid SiteConfigurationFooterId { get; set; }

        [Column("SiteConfigurationID")]
        public Guid SiteConfigurationId { get; set; }

        [Column("CurrencyCode")]
        public String CurrencyCode { get; set; }

        [Column("IsDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Raw bytes of the column, held as an array reference.
        /// </summary>
        [Column("FooterLogo")]
        public Byte[] FooterLogo { get; set; }
    }
}
