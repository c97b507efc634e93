using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents an enterprise barcode label configuration database model.
    /// </summary>
    [TableName("[Transportation].[EnterpriseBarcodeLabelConfiguration]")]
    [PrimaryKey("EnterpriseBarcodeLabelConfigurationId", autoIncrement = false)]
    public class EnterpriseBarcodeLabelConfigurationPoco
    {
        /// <summary>
        /// The id of the barcode label configuration.
        /// </summary>
        [Column("EnterpriseBarcodeLabelConfigurationID")]
        public Guid EnterpriseBarcodeLabelConfigurationId { get; set; }
        /// <summary>
        /// The image to use on the label.
        /// </summary>
        [Column("Image")]
        public byte[] Image { get; set; }
        /// <summary>
        /// The default type for the label.
        /// </summary>
        [Column("DefaultType")]
        public int DefaultType { get; set; }
        /// <summary>
        /// Whether to print to the thermal printer.
        /// </summary>
        [Column("PrintToThermalPrinter")]
        public bool PrintToThermalPrinter { get; set; }
    }
}
