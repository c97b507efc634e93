/*
 * Holds the header-level figures of one acceptance response as a flat contract for WCF's data
 * contract serializer and protobuf-net. Every member except the Guid key is nullable, so null
 * marks a value that was not given. EntryRouteId, StatusOfExportEntryId and
 * VatAdjustmentCurrencyId hold Guids. DeclarationReportDto instead carries strings in EntryRoute
 * and VatValueAdjustmentCurrency. Values copied between the two classes therefore cannot be
 * assigned directly for these fields.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SadAcceptanceResponseDto
    {
        /// <summary>
        /// SadAcceptanceResponseId is a plain Guid, so an unset value reads as Guid.Empty rather
        /// than null. ItemResponseDto carries a Guid of the same name for its items.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public System.Guid SadAcceptanceResponseId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public System.Nullable<System.DateTime> AcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public System.Nullable<decimal> InvoiceDiscountExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public System.Nullable<System.DateTime> EntryTime { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string EntryReference { get; set; }

        [DataMember]
        [ProtoMember(35)]
        public string EntryType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string EntryEpuNumber { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public System.Nullable<decimal> FreightChargeExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public System.Nullable<decimal> InsuranceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public System.Nullable<decimal> InvoiceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Mrn { get; set; }

        [DataMember]
        [ProtoMember(65)]
        public System.Nullable<decimal> OtherChargesExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public System.Nullable<decimal> RevenuePayable { get; set; }

        /// <summary>
        /// Being nullable, this Guid can mark a response with no route as null instead of
        /// Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(75)]
        public System.Nullable<System.Guid> EntryRouteId { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public System.Nullable<System.Guid> StatusOfExportEntryId { get; set; }

        [DataMember]
        [ProtoMember(85)]
        public System.Nullable<decimal> CustomsValueForDuty { get; set; }

        /// <summary>
        /// Renaming DeferedRevenue would change its data contract element name but not its protobuf
        /// tag 90.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public System.Nullable<decimal> DeferedRevenue { get; set; }

        [DataMember]
        [ProtoMember(95)]
        public System.Nullable<decimal> CustomsDutyPayable { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public System.Nullable<decimal> ImmediateRevenue { get; set; }


        [DataMember]
        [ProtoMember(105)]
        public System.Nullable<decimal> VatPayable { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public System.Nullable<decimal> VatValueForDuty { get; set; }

        [DataMember]
        [ProtoMember(115)]
        public System.Nullable<decimal> VatAdjustment { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public System.Nullable<System.Guid> VatAdjustmentCurrencyId { get; set; }

        [DataMember]
        [ProtoMember(125)]
        public System.Nullable<decimal> VatAdjustmentExchangeRate { get; set; }

        /// <summary>
        /// The four paid amounts at tags 130 to 145 match DutyPaid, VatPaid, OtherRevenuePaid and
        /// RevenuePaid on DeclarationReportDto in name and type. That class uses tags 430 to 445
        /// for them. Tags belong to each class, so copying between the two goes by property, not by
        /// tag.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public System.Nullable<decimal> DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(135)]
        public System.Nullable<decimal> VatPaid { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public System.Nullable<decimal> OtherRevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(145)]
        public System.Nullable<decimal> RevenuePaid { get; set; }
    }
}
