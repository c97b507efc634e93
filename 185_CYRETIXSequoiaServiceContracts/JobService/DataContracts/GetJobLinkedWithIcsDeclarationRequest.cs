using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// GetJobLinkedWithIcsDeclarationRequest
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobLinkedWithIcsDeclarationRequest
    {
        /// <summary>
        /// Gets or sets the ics declaration identifier about to process.
        /// </summary>
        [ProtoMember(10), DataMember]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }
}
