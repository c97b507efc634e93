using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics
{
    /// <summary>
    /// Represents a request to cancel an Import Control System Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CancelImportControlSystemDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Local Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }
    }
}
