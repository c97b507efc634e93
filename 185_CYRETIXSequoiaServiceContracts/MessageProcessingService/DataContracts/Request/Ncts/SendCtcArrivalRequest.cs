using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// Represents the Data Object containing the request to send a CTC Arrival Notification.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCtcArrivalRequest
    {
        /// <summary>
        /// Gets or sets the Trader Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Movement Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
