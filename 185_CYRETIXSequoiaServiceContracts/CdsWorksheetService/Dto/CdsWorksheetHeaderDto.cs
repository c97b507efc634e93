/*
 * Header of a worksheet: its reference and type, customer and supplier accounts, invoice, order,
 * shipment and delivery details, warehouse, masses, status and audit fields, plus the rows it
 * owns. Every property is serialized both as a WCF data member and as a protobuf-net member with a
 * fixed numeric tag. The constructor creates the row list, so a header built in code starts with
 * no rows rather than a null list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    
    [ProtoContract]
    [DataContract]
    public class CdsWorksheetHeaderDto
    {
        /// <summary>
        /// Protobuf tags here go up in steps of ten. A tag identifies its field in stored or
        /// transmitted data, so keep existing numbers unchanged and give any new field a number not
        /// used in this class.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public Guid WorksheetHeaderId { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string WorksheetType { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public string WorksheetReference { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public AccountLookupDto Customer { get; set; }

        [ProtoMember(50)]
        [DataMember]
        public string InvoiceNumber { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// Nullable, so a shipment date that was not given stays null instead of reading as
        /// DateTime.MinValue.
        /// </summary>
        [ProtoMember(70)]
        [DataMember]
        public DateTime? ShipmentDate { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public string ShipmentMaster { get; set; }

        [ProtoMember(90)]
        [DataMember]
        public string ShipmentHouse { get; set; }

        [ProtoMember(100)]
        [DataMember]
        public string TransportIdentity { get; set; }

        [ProtoMember(110)]
        [DataMember]
        public string DeliveryTerms { get; set; }

        [ProtoMember(120)]
        [DataMember]
        public string DeliveryTermsLocode { get; set; }

        [ProtoMember(130)]
        [DataMember]
        public string DeliveryTermsLocation { get; set; }

        [ProtoMember(140)]
        [DataMember]
        public string Warehouse { get; set; }

        [ProtoMember(150)]
        [DataMember]
        public string WarehouseSiteShortCode { get; set; }

        [ProtoMember(160)]
        [DataMember]
        public AccountLookupDto Supplier { get; set; }

        [ProtoMember(170)]
        [DataMember]
        public bool IgnoreProductCatalogue { get; set; }

        /// <summary>
        /// Null means no net mass was supplied, which is distinct from a mass of zero.
        /// </summary>
        [ProtoMember(180)]
        [DataMember]
        public decimal? NetMass { get; set; }

        [ProtoMember(190)]
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Finalised is a nullable time with no separate flag beside it, so null is how a header
        /// with no finalised time reads.
        /// </summary>
        [ProtoMember(200)]
        [DataMember]
        public DateTime? Finalised { get; set; }

        [ProtoMember(220)]
        [DataMember]
        public string WorksheetStatus { get; set; }

        /// <summary>
        /// Flag paired with NetMass; ApportionGrossMassByValue further down plays the same role for
        /// GrossMass.
        /// </summary>
        [ProtoMember(230)]
        [DataMember]
        public bool ApportionNetMassByValue { get; set; }

        [ProtoMember(240)]
        [DataMember]
        public Guid CreatedBy { get; set; }

        [ProtoMember(250)]
        [DataMember]
        public DateTime CreatedOn { get; set; }

        [ProtoMember(260)]
        [DataMember]
        public Guid ModifiedBy { get; set; }

        [ProtoMember(270)]
        [DataMember]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Rows owned by this header; each row's WorksheetHeader field points back to a header by
        /// entity identifier, not by object reference.
        /// </summary>
        [ProtoMember(280)]
        [DataMember]
        public IList<CdsWorksheetRowDto> WorksheetRows { get; set; }

        [ProtoMember(290)]
        [DataMember]
        public bool IsUsed { get; set; }

        [ProtoMember(300)]
        [DataMember]
        public decimal? GrossMass { get; set; }

        [ProtoMember(310)]
        [DataMember]
        public bool ApportionGrossMassByValue {get; set; }

        /// <summary>
        /// protobuf-net runs this constructor by default, so a row list missing from the data
        /// decodes as empty. DataContractSerializer does not call constructors, so with that
        /// serializer a list missing from the payload stays null.
        /// </summary>
        public CdsWorksheetHeaderDto()
        {
            WorksheetRows = new List<CdsWorksheetRowDto>();
        }


    }
}
