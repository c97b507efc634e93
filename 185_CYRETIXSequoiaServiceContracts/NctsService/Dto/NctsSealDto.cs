/*
 * Holds one seal number with its own Guid identity, nested in the Seals list of an en-route event.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsSealDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsSealId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string SealNumber { get; set; }
    }
}
