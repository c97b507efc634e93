/*
 * PetaPoco row for [System].[ConsolidationBarcodeLabel] that links a consolidation id to a barcode
 * label id under a Guid key assigned by the caller.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ConsolidationBarcodeLabel]")]
    [PrimaryKey("ConsolidationBarcodeLabelID", autoIncrement = false)]
    public class ConsolidationBarcodeLabelPoco
    {
        [Column("ConsolidationBarcodeLabelID")]
        public Guid ConsolidationBarcodeLabelId { get; set; }

        /// <summary>
        /// Neither side is nullable, so every row names both a consolidation and a label.
        /// </summary>
        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("BarcodeLabelID")]
        public Guid BarcodeLabelId { get; set; }
    }
}
