/*
 * Declares the data access contract for job costing configuration: a single enterprise record,
 * site records looked up by site id, and the list of accounting systems. The save and add calls
 * return the resulting object, while the update call and the two increment calls return nothing.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the job costing configuration: the enterprise settings, the per-site invoice layout and the accounting systems
    /// </summary>
    public interface IJobCostingConfigurationDataProvider
    {
        IEnterpriseJobCostingConfigurationData GetEnterpriseJobCostingConfiguration();

        /// <summary>
        /// Besides the data, the caller passes a list of column names to the implementation.
        /// </summary>
        IEnterpriseJobCostingConfigurationData SaveEnterpriseConfiguration(IEnterpriseJobCostingConfigurationData jobCostingEnterpriseConfigurationData, IList<string> columnsToIgnoreDuringUpdate);

        IJobCostingSiteConfigurationData AddSiteConfiguration(IJobCostingSiteConfigurationData siteConfiguration);

        void UpdateSiteConfiguration(IJobCostingSiteConfigurationData siteConfiguration);

        IJobCostingSiteConfigurationData GetSiteConfiguration(Guid siteId);

        IList<IJobCostingAccountingSystemsData> GetAccountingSystems();

        IJobCostingAccountingSystemsData GetAccountingSystemsById(Guid accountingSystemId);

        /// <summary>
        /// Takes no arguments, so the counter it advances is held by the implementation, not by the
        /// caller.
        /// </summary>
        void IncrementSalesInvoiceNumber();

        void IncrementCreditNoteNumber();
    }
}
