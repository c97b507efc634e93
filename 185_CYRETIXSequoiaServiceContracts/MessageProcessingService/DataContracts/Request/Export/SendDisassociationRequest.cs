using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Represents a request to Send a Disassociation.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendDisassociationRequest
    {
        /// <summary>
        /// Gets or sets the values required to send the Disassociation.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public ExportAssociationDto DisassociationInformation { get; set; }
    }
}
