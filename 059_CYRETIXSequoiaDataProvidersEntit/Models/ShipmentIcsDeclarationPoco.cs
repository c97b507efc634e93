/*
 * PetaPoco maps this class to a link table that pairs one shipment with one ICS declaration, with
 * one row for each pair.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// The key is not generated on insert, so the caller must set ShipmentIcsDeclarationId first.
    /// </summary>
    [TableName("[System].[ShipmentIcsDeclaration]")]
    [PrimaryKey("ShipmentIcsDeclarationId", autoIncrement = false)]
    public class ShipmentIcsDeclarationPoco
    {
        [Column("ShipmentIcsDeclarationID")]
        public Guid ShipmentIcsDeclarationId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
