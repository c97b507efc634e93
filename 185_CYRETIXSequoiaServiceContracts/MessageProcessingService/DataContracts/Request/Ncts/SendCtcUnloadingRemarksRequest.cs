using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// The Send Ctc Unloading Remarks Request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// Gets or sets the trader reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
