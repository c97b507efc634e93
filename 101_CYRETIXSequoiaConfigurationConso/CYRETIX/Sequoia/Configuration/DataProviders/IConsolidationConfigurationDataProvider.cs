using System;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the consolidation configuration of a site
    /// </summary>
    public interface IConsolidationConfigurationDataProvider
    {
        IConsolidationConfigurationData GetConfiguration(Guid siteId);

        void SaveConfiguration(IConsolidationConfigurationData consolidationConfigurationData);
    }
}
