/*
 * Carries the tax result for one line of a declaration response: four lookup DTOs identify the
 * tax, and two nullable decimals give the current and the previous revenue amount.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class GbTaxlineResponseDto
    {
        [DataMember, ProtoMember(10)]
        public Guid TaxlineResponseId { get; set; }

        [DataMember, ProtoMember(20)]
        public TaxRateLookupDto TaxRateLookup { get; set; }

        [DataMember, ProtoMember(30)]
        public TaxOverrideCodeLookupDto TaxOverrideLookup { get; set; }

        [DataMember, ProtoMember(40)]
        public TaxTypeLookupDto TaxTypeLookup { get; set; }

        [DataMember, ProtoMember(50)]
        public TaxPaymentMethodLookupDto TaxPaymentMethodLookup { get; set; }

        [DataMember, ProtoMember(60)]
        public decimal? TaxRevenue { get; set; }

        /// <summary>
        /// Null and 0 are different values here, so working out a difference from TaxRevenue needs
        /// a null check on both members first.
        /// </summary>
        [DataMember, ProtoMember(70)]
        public decimal? PreviousTaxRevenue { get; set; }
    }
}
