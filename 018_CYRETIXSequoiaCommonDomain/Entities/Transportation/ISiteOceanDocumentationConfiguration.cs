using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    /// <summary>
    /// A site specific ocean documentation configuration (overrides the enterprise level equivelant
    /// </summary>
    public interface ISiteOceanDocumentationConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        Guid SiteId { get; set; }
        byte[] MainHouseBillOfLadingLogo { get; set; }
        byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        byte[] StandardShippingNoteLogo { get; set; }
        byte[] OceanManifestLogo { get; set; }
    }
}
