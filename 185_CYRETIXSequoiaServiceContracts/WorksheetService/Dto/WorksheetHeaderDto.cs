/*
 * Describes one worksheet header and, through WorksheetRows, the rows that belong to it, in a form
 * that both WCF data-contract serialization and protobuf-net can carry. It has no behaviour beyond
 * its constructor, which gives a newly built header an empty row list so callers can add rows
 * straight away. Audit fields, an integer RowVersion and several processing flags travel with the
 * header alongside its customer and shipment details.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class WorksheetHeaderDto
    {
        /// <summary>
        /// protobuf-net runs this constructor before reading and appends incoming rows to the list
        /// it creates, so a header sent with no rows comes back with an empty list rather than
        /// null. DataContractSerializer does not run constructors, so on that path the list holds
        /// only what the payload carries and can be null.
        /// </summary>
        public WorksheetHeaderDto()
        {
            WorksheetRows = new List<WorksheetRowDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid WorksheetHeaderId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string CustomerShortCode { get; set; }

        /// <summary>
        /// Tags 25, 43, 134 and 138 sit in the gaps between multiples of ten. The free numbers
        /// still left below 260 are the room for more members without renumbering.
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public string CustomerName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string WorksheetType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string WorksheetReference { get; set; }

        [DataMember]
        [ProtoMember(43)]
        public int WorksheetStatus { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string PurchaseOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public DateTime? ShipmentDate { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string ShipmentMaster { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string ShipmentHouse { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime? Finalised { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string TransportIdentifier { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string SourceDataLocation { get; set; }

        [DataMember]
        [ProtoMember(134)]
        public string IncoTerm { get; set; }

        [DataMember]
        [ProtoMember(138)]
        public string IncoTermLocation { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so a header built without them carries
        /// DateTime.MinValue; likewise, an unset CreatedBy or ModifiedBy reads as Guid.Empty.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public Guid ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public int RowVersion { get; set; }

        /// <summary>
        /// The property is declared as IList, so its setter accepts any list implementation and can
        /// replace the list wholesale. That includes null, which undoes the empty list set by the
        /// constructor.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public IList<WorksheetRowDto> WorksheetRows { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string WarehouseIdentity { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string SupplierShortCode { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public bool IgnoreProductCatalogue { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string WarehouseSite { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public bool AutoPopulateDeclarationTaxlines { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public bool ApportionNetMassByValue { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public decimal? NetMass { get; set; }
    }
}
