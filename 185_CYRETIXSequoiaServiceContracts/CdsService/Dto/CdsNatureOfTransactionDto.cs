/*
 * Holds one nature-of-transaction entry as an int Code and a text description; because Code is an
 * int, an unset code reads as zero.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsNatureOfTransactionDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsNatureOfTransactionId { get; set; }

        [DataMember, ProtoMember(20)]
        public int Code { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }
    }
}
