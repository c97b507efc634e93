/*
 * Request message carrying a job identifier for looking up linked declarations; attribute order on
 * the class has no effect on serialization.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsLinkedToJobRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto JobIdentifier { get; set; }
    }
}
