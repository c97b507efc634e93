/*
 * Carries the customs declaration data tied to a stock record: consignor, representation, country,
 * currency and transport lookups, charge amounts, header statements, entry details and an
 * associated declaration. It is nested in StockRecordDto.StockDeclaration and serialized with it
 * by both WCF and protobuf-net. Lookup members are nested DTOs, while amounts are nullable, so a
 * charge left unset stays distinct from zero. Tags such as 45, 145 and 155 fall between their
 * neighbours; protobuf only needs tags to be unique within the class, not contiguous or in member
 * order.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockRecordDeclarationDto
    {
        /// <summary>
        /// An instance made with new starts with an empty statement list, so code building it can
        /// add statements without a null check. DataContractSerializer does not run constructors,
        /// so an instance deserialized by WCF can still hold null here when the member is missing.
        /// </summary>
        public StockRecordDeclarationDto()
        {
            StockDeclarationHeaderAiStatements = new List<StockDeclarationHeaderAiStatementDto>();
        }

        [DataMember, ProtoMember(10)]
        public Guid StockRecordDeclarationId { get; set; }

        /// <summary>
        /// Nullable, unlike StockRecordDeclarationId, so a record can be sent with no declaration
        /// id set.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public Guid? DeclarationId { get; set; }

        [DataMember, ProtoMember(40)]
        public StockPartyDto Consignor { get; set; }

        [DataMember, ProtoMember(45)]
        public RepresentationLookupDto Representation { get; set; }

        [DataMember, ProtoMember(50)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember, ProtoMember(60)]
        public CountryLookupDto TransportCountry { get; set; }

        [DataMember, ProtoMember(70)]
        public CurrencyLookupDto InvoiceCurrency { get; set; }

        [DataMember, ProtoMember(80)]
        public TransportModeLookupDto BorderTransportMode { get; set; }

        [DataMember, ProtoMember(90)]
        public UnLocationLookupDto AirportOfLoading { get; set; }

        /// <summary>
        /// Each charge has its own currency member, so the freight, discount, other, insurance and
        /// VAT adjustment charges on one declaration can use different currencies.
        /// </summary>
        [DataMember, ProtoMember(100)]
        public CurrencyLookupDto FreightChargesCurrency { get; set; }

        [DataMember, ProtoMember(110)]
        public CurrencyLookupDto AllowableDiscountCurrency { get; set; }

        [DataMember, ProtoMember(120)]
        public CurrencyLookupDto OtherChargesCurrency { get; set; }

        [DataMember, ProtoMember(130)]
        public CurrencyLookupDto InsuranceCurrency { get; set; }

        [DataMember, ProtoMember(140)]
        public CurrencyLookupDto VatAdjustmentCurrency { get; set; }

        [DataMember, ProtoMember(145)]
        public DeclarationTypeLookupDto DeclarationType { get; set; }

        [DataMember, ProtoMember(150)]
        public IList<StockDeclarationHeaderAiStatementDto> StockDeclarationHeaderAiStatements { get; set; }

        [DataMember, ProtoMember(155)]
        public string DeclarationUcr { get; set; }

        [DataMember, ProtoMember(160)]
        public string DeclarationUcrPart { get; set; }

        [DataMember, ProtoMember(170)]
        public string TraderReference { get; set; }

        [DataMember, ProtoMember(180)]
        public decimal? InvoiceTotal { get; set; }

        [DataMember, ProtoMember(190)]
        public decimal? AirTransportCosts { get; set; }

        [DataMember, ProtoMember(200)]
        public decimal? FreightChargesAmount { get; set; }

        [DataMember, ProtoMember(210)]
        public string FreightApportionmentCode { get; set; }

        [DataMember, ProtoMember(220)]
        public decimal? AllowableDiscountAmount { get; set; }

        /// <summary>
        /// Carried as double while the money amounts are decimal, so combining it with them in
        /// arithmetic needs an explicit conversion.
        /// </summary>
        [DataMember, ProtoMember(230)]
        public double? AllowableDiscountPercentage { get; set; }

        [DataMember, ProtoMember(240)]
        public decimal? InsuranceAmount { get; set; }

        [DataMember, ProtoMember(250)]
        public decimal? OtherChargesAmount { get; set; }

        [DataMember, ProtoMember(260)]
        public decimal? VatAdjustmentAmount { get; set; }

        [DataMember, ProtoMember(270)]
        public string Epu { get; set; }

        [DataMember, ProtoMember(280)]
        public string EntryNumber { get; set; }

        [DataMember, ProtoMember(290)]
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// A nested DTO that serializes as an embedded message; protobuf-net leaves it out of the
        /// output when it is null.
        /// </summary>
        [DataMember, ProtoMember(300)]
        public AssociatedStockDeclarationDto AssociatedStockDeclaration { get; set; }
    }
}
