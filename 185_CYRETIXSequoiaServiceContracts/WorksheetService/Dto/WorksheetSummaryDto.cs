/*
 * Gives a reduced view of a worksheet header: identity, type and reference, customer, invoice and
 * order numbers, shipment details and audit times. It has no rows, status or processing flags. Its
 * tags are numbered independently, for example CustomerShortCode is 50 here but 20 on
 * WorksheetHeaderDto, so a header payload cannot be read as this type through protobuf-net even
 * where property names match.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class WorksheetSummaryDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// Used has no counterpart on WorksheetHeaderDto; as a plain bool, it reads false when it
        /// was never set.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool Used { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string WorksheetType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string WorksheetReference { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string CustomerShortCode { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string CustomerName { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string PurchaseOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public DateTime? ShipmentDate { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string ShipmentMaster { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string ShipmentHouse { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string TransportIdentifier { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string IncoTerm { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string IncoTermLocation { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are strings here while the header holds them as Guids, so
        /// filling a summary from a header needs an explicit conversion rather than a direct
        /// assignment.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public DateTime ModifiedOn { get; set; }
    }
}
