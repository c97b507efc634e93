/*
 * Request message linking a Dep header to a job under tags 10 and 20, with an associated
 * declaration identifier as a third field under tag 30.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class LinkDepHeaderToJobRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto JobIdentifier { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public EntityIdentifierDto AssociatedDeclarationIdentifier { get; set; }
    }
}
