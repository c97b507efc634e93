/*
 * Describes one row of a duty and Vat liability report for a stock item. The row holds the item's
 * references and ownership, its tariff and origin details, the quantity and value remaining, and
 * the duty, Vat and anti-dumping figures beside them. It is a passive contract serialised by
 * DataContractSerializer and protobuf-net, so its tags and property names form its wire format.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DutyVatLiabilityReportRowDto
    {
        /// <summary>
        /// StockItemId is the only non-text identifier in the row. It is a Guid, while the stock
        /// reference and lot number after it are strings.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid StockItemId { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string StockReference { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string StockLotNumber { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public string WarehouseAuthorisation { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string Depositor { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string Owner { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public string ProductCode { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string Sku { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string CustomsProcedureCode { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string CountryIsoCode { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string CommodityCode { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public string Preference { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public string Quota { get; set; }
        /// <summary>
        /// QuantityRemaining and ValueRemaining are not nullable, so every row carries both, with 0
        /// when unset. The exchange rate and tax amounts after them are nullable, so a missing
        /// figure stays null instead of turning into zero.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public decimal QuantityRemaining { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public string Currency { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public decimal ValueRemaining { get; set; }
        [DataMember]
        [ProtoMember(170)]
        public decimal? ExchangeRateUsed { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public decimal? ValueForDuty { get; set; }
        [DataMember]
        [ProtoMember(190)]
        public decimal? CustomsDutyPercent { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public decimal? CustomsDuty { get; set; }
        [DataMember]
        [ProtoMember(210)]
        public decimal? ValueForVat { get; set; }
        /// <summary>
        /// VatRate is text here, while AuditReportRowDto holds VatRate as a decimal. A client must
        /// parse this one before doing any arithmetic with it.
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public string VatRate { get; set; }
        [DataMember]
        [ProtoMember(230)]
        public decimal? Vat { get; set; }
        [DataMember]
        [ProtoMember(240)]
        public decimal? AntiDumpingDutyPercent { get; set; }
        [DataMember]
        [ProtoMember(250)]
        public decimal? AntiDumpingDuty { get; set; }
        /// <summary>
        /// Notes is free text at the top tag, 260, so new fields belong above it.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public string Notes { get; set; }
    }
}
