/*
 * Holds one NCTS status as a code and description pair with its own Guid identity, using tags 10
 * to 30.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsStatusDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsStatusId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
