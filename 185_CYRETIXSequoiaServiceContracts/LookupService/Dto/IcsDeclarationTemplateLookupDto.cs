/*
 * Lists one Ics declaration template by Guid id, name and description, serialized under protobuf
 * tags 10 to 30 or by data contract.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract]
    [ProtoContract]
    public class IcsDeclarationTemplateLookupDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
