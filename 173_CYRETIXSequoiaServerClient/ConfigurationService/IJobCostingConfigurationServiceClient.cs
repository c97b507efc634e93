/*
 * Declares job costing configuration calls: one enterprise configuration read and saved without a
 * key, site configurations fetched by a site identifier, the list of accounting systems, and two
 * number increments.
 */
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Wrapper for the proxy. Each method wraps a proxy call.
    /// </summary>
    public interface IJobCostingConfigurationServiceClient : IServiceClient
    {
        IJobCostingEnterpriseConfiguration SaveEnterpriseConfiguration(IJobCostingEnterpriseConfiguration configuration);
        IJobCostingEnterpriseConfiguration GetEnterpriseConfiguration();
        void SaveSiteConfiguration(IJobCostingSiteConfiguration configuration);
        IJobCostingSiteConfiguration GetSiteConfiguration(IEntityIdentifier siteIdentifier);
        IList<IJobCostingAccountingSystem> GetAccountingSystems();
        /// <summary>
        /// Neither increment takes an argument or returns a value, so a caller cannot read the new
        /// number from these calls.
        /// </summary>
        void IncrementSalesInvoiceNumber();
        void IncrementCreditNoteNumber();
    }
}
