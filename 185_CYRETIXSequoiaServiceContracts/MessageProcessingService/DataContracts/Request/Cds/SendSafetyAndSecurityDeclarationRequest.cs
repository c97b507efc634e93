using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents a request to send a Safety and Security Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Local Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }
}
