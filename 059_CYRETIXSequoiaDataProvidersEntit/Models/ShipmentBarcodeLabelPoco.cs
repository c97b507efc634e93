/*
 * PetaPoco maps this class to a link table that pairs one shipment with one barcode label, with
 * one row for each pair.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// With autoIncrement off, ShipmentBarcodeLabelId must be filled in before insert, or
    /// Guid.Empty is written.
    /// </summary>
    [TableName("[System].[ShipmentBarcodeLabel]")]
    [PrimaryKey("ShipmentBarcodeLabelID", autoIncrement = false)]
    public class ShipmentBarcodeLabelPoco
    {
        [Column("ShipmentBarcodeLabelID")]
        public Guid ShipmentBarcodeLabelId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("BarcodeLabelID")]
        public Guid BarcodeLabelId { get; set; }
    }
}
