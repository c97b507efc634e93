using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents an consignment security declaration configuration.
    /// </summary>
    [TableName("[Transportation].[ConsignmentSecurityDeclarationConfiguration]")]
    [PrimaryKey("ConsignmentSecurityDeclarationConfigurationID", autoIncrement = false)]
    public class ConsignmentSecurityDeclarationConfigurationPoco
    {
        /// <summary>
        /// The id of the configuration.
        /// </summary>
        [Column("ConsignmentSecurityDeclarationConfigurationID")]
        public Guid ConsignmentSecurityDeclarationConfigurationId { get; set; }
        /// <summary>
        /// The site id.
        /// </summary>
        [Column("SiteID")]
        public Guid SiteId { get; set; }
        /// <summary>
        /// The header content for the declaration.
        /// </summary>
        [Column("HeaderContent")]
        public byte[] HeaderContent { get; set; }
        /// <summary>
        /// The regulated agent category for the declaration.
        /// </summary>
        [Column("RegulatedAgentCategory")]
        public string RegulatedAgentCategory { get; set; }
        /// <summary>
        /// The country code for the declaration.
        /// </summary>
        [Column("Country")]
        public string Country { get; set; }
        /// <summary>
        /// The regulated agents identity number for the declaration.
        /// </summary>
        [Column("Identity")]
        public string Identity { get; set; }
        /// <summary>
        /// The expiry date for the declaration.
        /// </summary>
        [Column("ExpiryDate")]
        public DateTime? ExpiryDate { get; set; }    
    }
}
