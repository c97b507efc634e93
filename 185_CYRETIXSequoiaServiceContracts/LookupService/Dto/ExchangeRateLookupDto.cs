/*
 * Exchange rate lookup row: a currency code, a decimal rate and a validity window, under protobuf
 * tags 1 to 5.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [ProtoContract]
    public class ExchangeRateLookupDto
    {
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }
        [DataMember]
        [ProtoMember(2)]
        public string CurrencyCode { get; set; }
        [DataMember]
        [ProtoMember(3)]
        public decimal Rate { get; set; }
        [DataMember]
        [ProtoMember(4)]
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// Nullable while ValidFrom is not, so a rate always has a start but may have no end.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public DateTime? ValidTo { get; set; }
    }
}
