/*
 * Mutable carrier of a site configuration's identifiers and manifest image bytes, passed between
 * the consolidation service and its data provider.
 */
namespace CYRETIX.Sequoia.ConfigurationService.Model {
    using System;
    using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

    public class ConsolidationConfigurationData: IConsolidationConfigurationData {
        #region IConsolidationConfigurationData Members
        public Guid SiteConfigurationId { get; set; }

        public Guid SiteId { get; set; }

        public byte[] ManifestImage { get; set; }
        #endregion
    }
}
