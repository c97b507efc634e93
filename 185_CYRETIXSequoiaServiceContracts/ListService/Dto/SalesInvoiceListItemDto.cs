/*
 * Describes one sales invoice or credit note row for a list, serializable by both the DataContract
 * serializer and protobuf-net. It carries identity and status, parties and references, shipment
 * details, amounts, and audit stamps. PrimaryKey returns SalesInvoiceId and, lacking contract
 * attributes, is recomputed from the ID rather than sent. Every ProtoMember tag is part of the
 * protobuf layout and must stay unique within the class.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class SalesInvoiceListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Read-only alias of SalesInvoiceId, so code working through PrimaryKey sees the same
        /// Guid.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return SalesInvoiceId; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid SalesInvoiceId { get; set; }

        /// <summary>
        /// StatusId holds the status as a Guid, and State carries text. The two are separate
        /// properties, so setting one does not update the other.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid StatusId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string State { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string ModeOfTransport { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string InvoiceCreditNoteNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string Invoicee { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string AccountCode { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string YourReference { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string Shipper { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string Consignee { get; set; }

        /// <summary>
        /// Piece count and weights are nullable, so a row without shipment figures carries no value
        /// rather than 0. The weights use double, while the money fields below use decimal.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public int? NumberOfPieces { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public double? GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public double? ChargeableWeight { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string SplitReference { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string OceanVesselName { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public string AirCarrierCode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string TransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// NetAmount, VatAmount and InvoiceTotal are non-nullable here, so each arrives as 0 when
        /// never set. InvoiceTotal is an independent property and is not computed from the other
        /// two.
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public decimal NetAmount { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public decimal VatAmount { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public decimal InvoiceTotal { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Tags jump from 290 to 310, which protobuf permits. The numbers in use must each stay
        /// unique and unchanged.
        /// </summary>
        [DataMember]
        [ProtoMember(310)]
        public string AuthorisedBy { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public DateTime? GeneratedOn { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// A non-nullable Guid, so an invoice with no job costing header link arrives as Guid.Empty
        /// rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(340)]
        public Guid JobCostingHeaderId { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string Currency { get; set; }
    }
}
