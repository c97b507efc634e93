using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Represents a request to Send an Association.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendAssociationRequest
    {
        /// <summary>
        /// Gets or sets the values required to send the Association.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public ExportAssociationDto AssociationInformation { get; set; }
    }
}
