/*
 * Describes one purchase invoice row for a list, serializable by both the DataContract serializer
 * and protobuf-net. It holds the invoice's identity, its status as both an ID and text, its
 * amounts, and audit and reconciliation stamps. PrimaryKey returns PurchaseInvoiceID and has no
 * contract attributes, so it is not sent and follows the ID after deserialization. Each
 * ProtoMember tag fixes that property's place in the protobuf format.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class PurchaseInvoiceListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Read-only alias of PurchaseInvoiceID, with no setter and no DataMember or ProtoMember
        /// attribute.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return PurchaseInvoiceID; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid PurchaseInvoiceID { get; set; }
        
        /// <summary>
        /// StatusID at tag 14 and Status at tag 15 both fill the gap below Supplier's 20. They are
        /// independent properties, and nothing here keeps the ID and the text consistent.
        /// </summary>
        [DataMember]
        [ProtoMember(14)]
        public Guid StatusID { get; set; }
        
        [DataMember]
        [ProtoMember(15)]
        public string Status { get; set; }
        
        [DataMember]
        [ProtoMember(20)]
        public string Supplier { get; set; }
        
        [DataMember]
        [ProtoMember(30)]
        public string InternalReference { get; set; }
        
        [DataMember]
        [ProtoMember(40)]
        public string InvoiceNumber { get; set; }
        
        [DataMember]
        [ProtoMember(50)]
        public DateTime InvoiceDate { get; set; }
        
        [DataMember]
        [ProtoMember(60)]
        public string AccountCode { get; set; }
        
        [DataMember]
        [ProtoMember(70)]
        public string Currency { get; set; }
        
        [DataMember]
        [ProtoMember(80)]
        public decimal ExchangeRate { get; set; }
        
        [DataMember]
        [ProtoMember(90)]
        public decimal NetAmount { get; set; }
        
        [DataMember]
        [ProtoMember(100)]
        public decimal VatAmount { get; set; }
        
        /// <summary>
        /// InvoiceTotal, ReconciledTotal and DifferenceTotal are nullable, while NetAmount and
        /// VatAmount are not. The totals can therefore be absent, but the amounts always arrive as
        /// a number, 0 when never set. Nothing here computes any total from the other amounts.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public decimal? InvoiceTotal { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? ReconciledTotal { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public decimal? DifferenceTotal { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public bool IsDeleted { get; set; }
        
        [DataMember]
        [ProtoMember(150)]
        public DateTime CreatedOn { get; set; }
        
        [DataMember]
        [ProtoMember(160)]
        public string CreatedBy { get; set; }
        
        [DataMember]
        [ProtoMember(170)]
        public DateTime? ModifiedOn { get; set; }
        
        [DataMember]
        [ProtoMember(180)]
        public string ModifiedBy { get; set; }
        
        /// <summary>
        /// ReconciledOn and ReconciledBy are set separately, so either can be present without the
        /// other.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public DateTime? ReconciledOn { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ReconciledBy { get; set; }

    }
}
