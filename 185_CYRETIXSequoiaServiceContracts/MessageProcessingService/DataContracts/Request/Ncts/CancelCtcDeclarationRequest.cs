using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ncts
{
    /// <summary>
    /// The cancel ctc declaration request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CancelCtcDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the local reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the trader reference number
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the reason for deletion
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string ReasonForDeletion { get; set; }
    }
}
