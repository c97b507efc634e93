/*
 * Links a tax payment method lookup to a CPC code lookup under its own id;
 * CpcDetailDto.ExcludedMethodOfPayments holds a list of these.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExcludedMethodOfPaymentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ExcludedMethodOfPaymentId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public TaxPaymentMethodLookupDto TaxPaymentMethod { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CpcCodeLookupDto CpcCode { get; set; }
    }
}
