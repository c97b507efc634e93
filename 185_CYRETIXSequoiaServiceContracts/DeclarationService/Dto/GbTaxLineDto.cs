/*
 * Holds one tax line as its identifier plus four lookup DTOs for payment method, override code,
 * rate and type, serialised by WCF and protobuf-net; any of the lookups can be left null.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class GbTaxLineDto
    {
        [DataMember, ProtoMember(10)]
        public Guid GbTaxLineId { get; set; }

        [DataMember, ProtoMember(20)]
        public TaxPaymentMethodLookupDto MethodOfPayment { get; set; }

        [DataMember, ProtoMember(30)]
        public TaxOverrideCodeLookupDto OverrideCode { get; set; }

        [DataMember, ProtoMember(40)]
        public TaxRateLookupDto TaxRate { get; set; }

        [DataMember, ProtoMember(50)]
        public TaxTypeLookupDto TaxType { get; set; }
    }
}
