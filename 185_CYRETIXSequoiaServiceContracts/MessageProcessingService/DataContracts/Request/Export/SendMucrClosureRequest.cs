using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Represents a request to Send a Mucr Closure.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendMucrClosureRequest
    {
        /// <summary>
        /// Gets or sets the values required to send the Mucr Closure.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public ExportAssociationDto MucrClosureInformation { get; set; }
    }
}
