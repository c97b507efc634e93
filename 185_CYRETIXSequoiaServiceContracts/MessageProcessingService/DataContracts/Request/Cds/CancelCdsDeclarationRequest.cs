using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents a request to cancel a Declaration.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CancelCdsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the Declaration Identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the Reason For Deletion.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string ReasonForDeletion { get; set; }

        /// <summary>
        /// Gets or sets the Superseding Mrn.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string SupersedingMrn { get; set; }
    }
}
