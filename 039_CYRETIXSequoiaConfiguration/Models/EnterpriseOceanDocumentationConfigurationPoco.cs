using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents an ocean documentation configuration database model.
    /// </summary>
    [TableName("[Transportation].[EnterpriseOceanDocumentationConfiguration]")]
    [PrimaryKey("EnterpriseOceanDocumentationConfigurationId", autoIncrement = false)]
    public class EnterpriseOceanDocumentationConfigurationPoco
    {
        /// <summary>
        /// The id of the enterprise ocean documentation configuration.
        /// </summary>
        [Column("EnterpriseOceanDocumentationConfigurationID")]
        public Guid EnterpriseOceanDocumentationConfigurationId { get; set; }
        /// <summary>
        /// The number of original bills of lading to provide.
        /// </summary>
        [Column("NumberOfOriginalBillsOfLading")]
        public int NumberOfOriginalBillsOfLading { get; set; }
        /// <summary>
        /// The number of copy house bills of lading to provide.
        /// </summary>
        [Column("NumberOfCopyHouseBillsOfLading")]
        public int NumberOfCopyHouseBillsOfLading { get; set; }
        /// <summary>
        /// Flag to indicate whether to print trading conditions.
        /// </summary>
        [Column("PrintTradingConditions")]
        public bool PrintTradingConditions { get; set; }
        /// <summary>
        /// Flag to indicate whether to print a house bill of lading watermark.
        /// </summary>
        [Column("PrintHouseBillOfLadingWatermark")]
        public bool PrintHouseBillOfLadingWatermark { get; set; }
        /// <summary>
        /// The trading conditions.
        /// </summary>
        [Column("TradingConditions")]
        public byte[] TradingConditions { get; set; }
        /// <summary>
        /// The label image to be used on ocean documentation.
        /// </summary>
        [Column("LabelImage")]
        public byte[] LabelImage { get; set; }  
        /// <summary>
        /// Whether to print documentation to a thermal printer.
        /// </summary>
        [Column("PrintToThermalPrinter")]
        public bool PrintToThermalPrinter { get; set; }
    }
}
