/*
 * Flattens a stock removal and the stock header, entry, product and declaration details around it
 * into one row. The row carries StockRemovalId and StockHeaderId as Guids, so a caller can reach
 * the underlying records. The rest is text, dates and numbers to show beside them. It is
 * serialised by DataContractSerializer and protobuf-net, so its tags and property names form the
 * contract.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class StockRemovalFindDto
    {
        /// <summary>
        /// Tags 5 and 6 come before the run spaced by ten, and tags 25 and 35 fall between 20, 30
        /// and 40. The gaps in the numbering let fields be inserted this way without moving any
        /// existing tag.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid StockRemovalId { get; set; }
        [DataMember]
        [ProtoMember(6)]
        public Guid StockHeaderId { get; set; }
        [DataMember]
        [ProtoMember(10)]
        public string StockRemovalReference { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public DateTime StockRemovalCreated { get; set; }
        /// <summary>
        /// CreatedBy is text here, whereas ExternalRemovalHeaderDto holds its creator as a Guid.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string CreatedBy { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string Owner { get; set; }
        [DataMember]
        [ProtoMember(35)]
        public string Depositor { get; set; }
        /// <summary>
        /// RemovalQuantity is a plain decimal, so it is never null and reads 0 when unset.
        /// RemovalDate, TimeFinalised and EntryDate below are nullable and stay null when absent.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public decimal RemovalQuantity { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string RemovalCustomer { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string RemovalCpcCode { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public DateTime? RemovalDate { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string DestinationCountry { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public string CustomerRemovalReference { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string DutyStatus { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string State { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public DateTime? TimeFinalised { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public string StockLotNumber { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public string StockHeaderNumber { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public string EntryNumber { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public string Epu { get; set; }
        [DataMember]
        [ProtoMember(170)]
        public DateTime? EntryDate { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public string MovementReferenceNumber { get; set; }
        [DataMember]
        [ProtoMember(190)]
        public string ProductCode { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public string Sku { get; set; }
        [DataMember]
        [ProtoMember(210)]
        public string SerialNumber { get; set; }
        [DataMember]
        [ProtoMember(220)]
        public string CommodityCode { get; set; }
        [DataMember]
        [ProtoMember(230)]
        public string OriginCountry { get; set; }
        [DataMember]
        [ProtoMember(240)]
        public string DeclarationUcr { get; set; }
        /// <summary>
        /// Renaming this property changes its DataContract member name and would break WCF clients.
        /// protobuf-net matches it only by tag 250, so it would be unaffected.
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public string DeclartionUcrPartNumber { get; set; }
        [DataMember]
        [ProtoMember(260)]
        public string JobReference { get; set; }
        [DataMember]
        [ProtoMember(270)]
        public string Description { get; set; }
        [DataMember]
        [ProtoMember(280)]
        public string Site { get; set; }
        /// <summary>
        /// UniqueReference is an int, not a Guid like the two ids at the top, and it holds the
        /// highest tag, 290.
        /// </summary>
        [DataMember]
        [ProtoMember(290)]
        public int UniqueReference { get; set; }
    }
}
