/*
 * Represents one removal line under an external removal header. It holds the removal request
 * itself: reference, product, serial number, invoice, date, code, quantity, destination, customer
 * and sale-in-warehouse value. It also holds the line's processing status: state, hold flag,
 * modification trail, processing time and any error text. Like the other contracts here it is
 * serialised by tag and property name.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExternalRemovalRowDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid ExternalRemovalRowId { get; set; }
        /// <summary>
        /// StateId is a Guid, so this class gives no meaning to its values. They have to be
        /// resolved against data held elsewhere.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid StateId { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public int ItemNumber { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string StockRemovalReference { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public string ProductCode { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string SerialNumber { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string InvoiceNumber { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public DateTime? RemovalDate { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string RemovalCpcCode { get; set; }
        /// <summary>
        /// RemovalQuantity is nullable here, unlike CreateRemovalDto.QuantityToRemove, so a row can
        /// arrive with no quantity at all.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal? RemovalQuantity { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string DestinationCountryCode { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string RemovalCustomerShortCode { get; set; }
        [DataMember]
        [ProtoMember(120)]
        public string SaleInWarehouseCurrencyCode { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public decimal? SaleInWarehouseValue { get; set; }
        /// <summary>
        /// IsOnHold is a plain bool, so a row whose flag was never set reads as false, that is, not
        /// on hold.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public bool IsOnHold { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public Guid? ModifiedBy { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// ProcessedOn stays null until it is set, so null can be told apart from any real
        /// processing time. ProcessingErrorText is likewise null unless text is assigned.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public DateTime? ProcessedOn { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public string ProcessingErrorText { get; set; }
    }
}
