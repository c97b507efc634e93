/*
 * Describes one addition or deduction as a currency, an optional amount and a code, with a
 * position in Order.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsAdditionsDeductionsDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsAdditionsDeductionsId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Currency { get; set; }

        /// <summary>
        /// Nullable, so an absent amount stays null rather than becoming zero.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public decimal? Amount { get; set; }

        [DataMember, ProtoMember(40)]
        public string Code { get; set; }

        [DataMember, ProtoMember(50)]
        public int Order { get; set; }
    }
}
