/*
 * Holds a site's consolidation configuration: its record id, the site id and manifest image bytes.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IConsolidationConfigurationData
    {
        Guid SiteConfigurationId { get; set; }

        Guid SiteId { get; set; }

        byte[] ManifestImage { get; set; }
    }
}
