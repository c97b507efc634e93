/*
 * Request carrying only the identifier of the ICS declaration to unlink from its job, under tag
 * 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UnlinkIcsDeclarationFromJobRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto IcsDeclarationIdentifier { get; set; }
    }
}
