/*
 * PetaPoco row for [System].[ShipmentConsignmentSecurityDeclaration] that joins a shipment id to a
 * consignment security declaration id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// autoIncrement = false means PetaPoco expects the Guid key to be set by the caller before
    /// insert.
    /// </summary>
    [TableName("[System].[ShipmentConsignmentSecurityDeclaration]")]
    [PrimaryKey("ShipmentConsignmentSecurityDeclarationId", autoIncrement = false)]
    public class ShipmentConsignmentSecurityDeclarationPoco
    {
        [Column("ShipmentConsignmentSecurityDeclarationID")]
        public Guid ShipmentConsignmentSecurityDeclarationId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("ConsignmentSecurityDeclarationID")]
        public Guid ConsignmentSecurityDeclarationId { get; set; }
    }
}
