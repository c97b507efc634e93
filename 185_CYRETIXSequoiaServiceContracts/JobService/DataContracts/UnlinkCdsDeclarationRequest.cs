/*
 * Request carrying only the identifier of the CDS declaration to unlink, under protobuf tag 10.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class UnlinkCdsDeclarationRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }
    }
}
