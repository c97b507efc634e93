/*
 * Per-site ocean documentation settings that hold four logos as byte arrays: main and additional
 * house bill of lading, standard shipping note and ocean manifest.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface ISiteOceanDocumentationConfigurationData
    {
        Guid SiteOceanDocumentationConfigurationId { get; set; }
        Guid SiteId { get; set; }
        byte[] MainHouseBillOfLadingLogo { get; set; }
        byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        byte[] StandardShippingNoteLogo { get; set; }
        byte[] OceanManifestLogo { get; set; }
    }
}
