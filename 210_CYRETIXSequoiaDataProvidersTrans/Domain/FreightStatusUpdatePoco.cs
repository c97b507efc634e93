/*
 * Holds one freight status update row for PetaPoco, tied to a parent record by an id plus a type
 * name, along with air waybill numbers, origin, destination and the message text.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[FreightStatusUpdate]"), PrimaryKey("FreightStatusUpdateID", autoIncrement = false)]
    public class FreightStatusUpdatePoco
    {
        [Column("FreightStatusUpdateID")]
        public Guid FreightStatusUpdateId { get; set; }

        /// <summary>
        /// ParentId alone does not say which table the parent lives in, so ParentEntityType has to
        /// be read with it.
        /// </summary>
        [Column("ParentEntityID")]
        public Guid ParentId { get; set; }

        [Column("ParentEntityType")]
        public string ParentEntityType { get; set; }

        [Column("AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        [Column("MessageContent")]
        public string MessageContent { get; set; }

        [Column("MessageID")]
        public int MessageId { get; set; }
    }
}
