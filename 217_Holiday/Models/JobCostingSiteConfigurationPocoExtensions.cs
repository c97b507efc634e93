/*
 * Converts between the PetaPoco site-configuration row and the IJobCostingSiteConfigurationData
 * domain interface by copying the four shared properties in each direction. ToPoco turns domain
 * data into a row, and ToData builds the nested JobCostingSiteConfigurationData from a row. Footer
 * logos are not part of this row, so neither method carries them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Extensions;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models
{
    public static class JobCostingSiteConfigurationPocoExtensions
    {
        #region Data -> PetaPoco conversions

        public static JobCostingSiteConfigurationPoco ToPoco(this IJobCostingSiteConfigurationData data)
        {
            // The byte arrays are assigned by reference, so the row and the data object share the
            // same logo arrays.
            return new JobCostingSiteConfigurationPoco()
            {
                SiteConfigurationId = data.SiteConfigurationId,
                SiteId = data.SiteId,
                SalesInvoiceHeaderLogo = data.SalesInvoiceHeaderLogo,
                SalesInvoiceMidPanel = data.SalesInvoiceMidPanel,
            };
        }

        #endregion

        #region PetaPoco -> Data conversions

        public static IJobCostingSiteConfigurationData ToData(this JobCostingSiteConfigurationPoco poco)
        {
            // SalesInvoiceFooterLogos is left unset, so it is null on every object this method
            // returns.
            return new JobCostingSiteConfigurationData()
            {
                SiteConfigurationId = poco.SiteConfigurationId,
                SiteId = poco.SiteId,
                SalesInvoiceHeaderLogo = poco.SalesInvoiceHeaderLogo,
                SalesInvoiceMidPanel = poco.SalesInvoiceMidPanel,
            };
        }

        #endregion

        #region IJobCostingSiteConfigurationData Class

        public class JobCostingSiteConfigurationData : IJobCostingSiteConfigurationData
        {
            public Guid SiteConfigurationId { get; set; }
            public Guid SiteId { get; set; }
            public Byte[] SalesInvoiceHeaderLogo { get; set; }
            public Byte[] SalesInvoiceMidPanel { get; set; }
            /// <summary>
            /// This has no matching column in JobCostingSiteConfigurationPoco, because footers are
            /// mapped through their own table.
            /// </summary>
            public List<ISiteConfigurationFooterData> SalesInvoiceFooterLogos { get; set; }
        }

        #endregion
    }
}
