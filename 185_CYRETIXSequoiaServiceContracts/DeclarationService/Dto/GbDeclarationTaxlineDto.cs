/*
 * Describes one tax line of a GB declaration for WCF and protobuf-net transport: rate, type,
 * override code and payment method as lookup objects, then optional base amount, base quantity and
 * resulting amount.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{

    [DataContract]
    [ProtoContract]
    public class GbDeclarationTaxlineDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid TaxlineId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public TaxRateLookupDto TaxRate { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public TaxTypeLookupDto TaxType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public TaxOverrideCodeLookupDto OverrideCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public TaxPaymentMethodLookupDto MethodOfPayment { get; set; }

        /// <summary>
        /// The three amounts are nullable so a missing value stays distinct from zero, and
        /// protobuf-net writes nothing for a member that is null.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public decimal? BaseAmount { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public decimal? BaseQuantity { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public decimal? Amount { get; set; }
    }
}
