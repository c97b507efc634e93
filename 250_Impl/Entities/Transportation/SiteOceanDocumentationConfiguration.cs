/*
 * Ocean documentation logos for one site, identified by a SiteId Guid. It holds four logo byte
 * arrays for the main and additional house bill of lading, the standard shipping note and the
 * ocean manifest.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents ocean documentattion configuraiton settings for a site.
    /// </summary>
    public class SiteOceanDocumentationConfiguration : ISiteOceanDocumentationConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid SiteId { get; set; }
        /// <summary>
        /// Each logo is null when unset and keeps the exact array reference passed in.
        /// </summary>
        public byte[] MainHouseBillOfLadingLogo { get; set; }
        public byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        public byte[] StandardShippingNoteLogo { get; set; }
        public byte[] OceanManifestLogo { get; set; }
    }
}
