/*
 * Valuation adjustment code lookup row with id, description and code, plus the flags IsPreCif,
 * IsCif, IsPostCif and IsCAndF, under tags 1 to 7.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class ValuationAdjustmentCodeLookupDto
    {
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [DataMember]
        [ProtoMember(2)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(3)]
        public string Code { get; set; }

        /// <summary>
        /// Nothing in this type makes these flags exclusive, so several may be true at once.
        /// </summary>
        [DataMember]
        [ProtoMember(4)]
        public bool IsPreCif { get; set; }

        [DataMember]
        [ProtoMember(5)]
        public bool IsCif { get; set; }

        [DataMember]
        [ProtoMember(6)]
        public bool IsPostCif { get; set; }

        [DataMember]
        [ProtoMember(7)]
        public bool IsCAndF { get; set; }
    }
}
