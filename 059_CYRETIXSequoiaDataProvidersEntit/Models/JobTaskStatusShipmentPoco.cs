/*
 * PetaPoco row for [Job].[JobTaskStatusShipment] that links a job task status id to a shipment id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusShipment]")]
    [PrimaryKey("JobTaskStatusShipmentID", autoIncrement = false)]
    public class JobTaskStatusShipmentPoco
    {
        /// <summary>
        /// The caller supplies this key before insert.
        /// </summary>
        [Column("JobTaskStatusShipmentID")]
        public Guid JobTaskStatusShipmentId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }
    }
}
