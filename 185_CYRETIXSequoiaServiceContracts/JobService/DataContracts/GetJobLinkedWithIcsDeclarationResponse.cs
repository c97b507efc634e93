using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Response contract for GetJobLinkedWithIcsDeclaration operation.
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobLinkedWithIcsDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the job identifier linked with ICS declaration.
        /// </summary>
        [ProtoMember(10), DataMember]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
