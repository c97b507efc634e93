/*
 * Currency code lookup row keyed by HeliosCurrencyCodeLookupId, carrying the Currency string, its
 * Description and the DateTime from which the entry is valid.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    [DataContract, ProtoContract]
    public class HeliosCurrencyCodeLookupDto
    {
        [DataMember, ProtoMember(10)]
        public Guid HeliosCurrencyCodeLookupId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Currency { get; set; }

        [DataMember, ProtoMember(30)]
        public string Description { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime ValidFrom { get; set; }
    }
}
