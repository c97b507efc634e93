using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents the site ocean documentation configuration database model.
    /// </summary>
    [TableName("[Transportation].[SiteOceanDocumentationConfiguration]")]
    [PrimaryKey("SiteOceanDocumentationConfigurationId", autoIncrement = false)]
    public class SiteOceanDocumentationConfigurationPoco
    {
        /// <summary>
        /// The id of the site ocean documentation configuration.
        /// </summary>
        [Column("SiteOceanDocumentationConfigurationID")]
        public Guid SiteOceanDocumentationConfigurationId { get; set; }
        /// <summary>
        /// The site with which this configuration is associated.
        /// </summary>
        [Column("SiteID")]
        public Guid SiteId { get; set; }
        /// <summary>
        /// The main house bill of lading logo.
        /// </summary>
        [Column("MainHouseBillOfLadingLogo")]
        public byte[] MainHouseBillOfLadingLogo { get; set; }
        /// <summary>
        /// The additional house bill of lading log.
        /// </summary>
        [Column("AdditionalHouseBillOfLadingLogo")]
        public byte[] AdditionalHouseBillOfLadingLogo { get; set; }
        /// <summary>
        /// The standard shipping note logo.
        /// </summary>
        [Column("StandardShippingNoteLogo")]
        public byte[] StandardShippingNoteLogo { get; set; }
        /// <summary>
        /// The ocean manifest logo. 
        /// </summary>
        [Column("OceanManifestLogo")]
        public byte[] OceanManifestLogo { get; set; }
    }
}
