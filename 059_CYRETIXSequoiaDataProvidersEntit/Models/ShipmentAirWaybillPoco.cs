/*
 * PetaPoco row for [System].[ShipmentAirWaybill] that links a shipment id to an air waybill id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ShipmentAirWaybill]")]
    [PrimaryKey("ShipmentAirWaybillID", autoIncrement = false)]
    public class ShipmentAirWaybillPoco
    {
        /// <summary>
        /// The caller assigns this link key because autoIncrement is off.
        /// </summary>
        [Column("ShipmentAirWaybillID")]
        public Guid ShipmentAirWaybillId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("AirWaybillID")]
        public Guid AirWaybillId { get; set; }
    }
}
