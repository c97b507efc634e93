using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics
{
    /// <summary>
    /// Represents a request to send an Import Control Systems Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendImportControlSystemDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Local Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }

}
