using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.Shipment
{
    /// <summary>
    /// Defines the contents of Acceptance / APPERR payload
    /// </summary>
    public class ProcessShipmentFinalisationFailurePayload
    {
        /// <summary>
        /// The UCR that failed.
        /// </summary>
        public string Ucr { get; set; }

        /// <summary>
        /// The MUCR that failed.
        /// </summary>
        public string Mucr { get; set; }

        /// <summary>
        /// A timestamp for the time the found was received, in UTC. 
        /// </summary>
        public DateTime ReceivedTime { get; set; }

        /// <summary>
        /// Error description.
        /// </summary>
        public string ResponseType { get; set; }

        /// <summary>
        /// The ERRSET of the movement
        /// </summary>
        public List<string> Errors { get; set; }

        /// <summary>
        /// The code that indicates the nature of the APPERR
        /// </summary>
        public string MessageCode { get; set; }

        /// <summary>
        /// Defines ChangeTracking Delta change
        /// </summary>
        public string ActionCode { get; set; }

        /// <summary>
        /// Defines MRN
        /// </summary>
        public string MovementReference { get; set; }

        /// <summary>
        /// Defines the operation type of Manifest Reject Message
        /// </summary>
        public string OperationType { get; set; }

        /// <summary>
        /// Defines latest message log id
        /// </summary>
        public Guid? LatestMessageLogId { get; set; }
        
    }
}
