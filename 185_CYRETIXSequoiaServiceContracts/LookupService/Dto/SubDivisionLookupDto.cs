/*
 * Carries one subdivision lookup entry (identifier, code text, description) and is marked both as
 * a protobuf-net and data contract.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    [DataContract]
    public class SubDivisionLookupDto
    {
        /// <summary>
        /// Tags step by ten, leaving room to insert members without renumbering.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string SubDivision { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
