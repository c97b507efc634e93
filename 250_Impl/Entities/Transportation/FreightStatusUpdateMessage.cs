/*
 * Holds a freight status update message as raw MessageContent text with an integer MessageId.
 * Alongside these it has the same airwaybill prefix, master, origin and destination fields as
 * FreightStatusUpdate.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents a freight status update message.
    /// </summary>
    public class FreightStatusUpdateMessage : IFreightStatusUpdateMessage
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ParentEntityType { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string MessageContent { get; set; }
        /// <summary>
        /// MessageId reads 0 when it is never set.
        /// </summary>
        public int MessageId { get; set; }
    }
}
