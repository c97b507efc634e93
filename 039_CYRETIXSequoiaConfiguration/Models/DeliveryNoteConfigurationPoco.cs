using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents a delivery note configuration.
    /// </summary>
    [TableName("[Transportation].[DeliveryNoteConfiguration]")]
    [PrimaryKey("DeliveryNoteConfigurationID", autoIncrement = false)]
    public class DeliveryNoteConfigurationPoco
    {
        /// <summary>
        /// The id of the configuration.
        /// </summary>
        [Column("DeliveryNoteConfigurationID")]
        public Guid DeliveryNoteConfigurationId { get; set; }
        /// <summary>
        /// The site id.
        /// </summary>
        [Column("SiteID")]
        public Guid SiteId { get; set; }
        /// <summary>
        /// The header content for the note.
        /// </summary>
        [Column("HeaderContent")]
        public byte[] HeaderContent { get; set; }
        /// <summary>
        /// The footer content for the note.
        /// </summary>
        [Column("FooterContent")]
        public byte[] FooterContent { get; set; }
        /// <summary>
        /// Whether to include the driver photo.
        /// </summary>
        [Column("IncludeDriverPhoto")]
        public bool IncludeDriverPhoto { get; set; }
        /// <summary>
        /// Whether to suppress consignee details on the note.
        /// </summary>
        [Column("SuppressConsigneeDetails")]
        public bool SuppressConsigneeDetails { get; set; }
        /// <summary>
        /// Whether to suppress shipper details on the note.
        /// </summary>
        [Column("SuppressShipperDetails")]
        public bool SuppressShipperDetails { get; set; }
        /// <summary>
        /// The extra content before the outline. 
        /// </summary>
        [Column("ExtraContent")]
        public byte[] ExtraContent { get; set; }
        /// <summary>
        /// Whether the enterprise defaults to including trading conditions.
        /// </summary>
        [Column("IncludeTradingConditions")]
        public bool IncludeTradingConditions { get; set; }
    }
}
