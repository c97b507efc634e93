/*
 * PetaPoco maps this class to a link table that pairs one shipment with one ocean document, with
 * one row for each pair.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// The key is not generated on insert, so the caller must set ShipmentOceanDocumentId first.
    /// </summary>
    [TableName("[System].[ShipmentOceanDocument]")]
    [PrimaryKey("ShipmentOceanDocumentID", autoIncrement = false)]
    public class ShipmentOceanDocumentPoco
    {
        [Column("ShipmentOceanDocumentID")]
        public Guid ShipmentOceanDocumentId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("OceanDocumentID")]
        public Guid OceanDocumentId { get; set; }
    }
}
