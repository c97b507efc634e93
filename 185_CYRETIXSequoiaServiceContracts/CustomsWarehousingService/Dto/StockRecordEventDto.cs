/*
 * Records one event on a stock item: its type lookup, currency, owner, time, amounts, procedure
 * code, notes and creator. StockRecordItemDto keeps a list of these, and both serializers encode
 * them under the numbered tags.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract, ProtoContract]
    public class StockRecordEventDto
    {
        [DataMember, ProtoMember(10)]
        public Guid StockRecordEventId { get; set; }

        [DataMember, ProtoMember(20)]
        public StockRecordEventTypeLookupDto StockRecordEventTypeLookup { get; set; }

        [DataMember, ProtoMember(30)]
        public CurrencyLookupDto Currency { get; set; }

        [DataMember, ProtoMember(40)]
        public StockPartyDto Owner { get; set; }

        /// <summary>
        /// Non-nullable, so an unset time reads as DateTime.MinValue, while the quantity, price,
        /// value and mass members below are nullable and can be absent.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public DateTime EventTime { get; set; }

        [DataMember, ProtoMember(60)]
        public decimal? Quantity { get; set; }

        [DataMember, ProtoMember(70)]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// Carried separately; nothing in this class derives it from Quantity and UnitPrice.
        /// </summary>
        [DataMember, ProtoMember(80)]
        public decimal? Value { get; set; }

        [DataMember, ProtoMember(90)]
        public decimal? GrossMass { get; set; }

        [DataMember, ProtoMember(100)]
        public decimal? NetMass { get; set; }

        [DataMember, ProtoMember(110)]
        public string CpcCode { get; set; }

        [DataMember, ProtoMember(120)]
        public string Notes { get; set; }

        [DataMember, ProtoMember(130)]
        public string CreatedBy { get; set; }
    }
}
