using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents a request to send a CDS Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCdsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Declaration Identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }
}
