/*
 * Carries a compact status view of a declaration, pairing its local and movement reference numbers
 * with a status string. It is serializable by both data contract and protobuf-net, and the status
 * is free text with no enforced set of values.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationStatusDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsDeclarationStatusId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DeclarationStatus { get; set; }
    }
}
