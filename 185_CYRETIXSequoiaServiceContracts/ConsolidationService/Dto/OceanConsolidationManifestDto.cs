/*
 * Printable ocean consolidation manifest, the sea counterpart of the air manifest. It holds the
 * bill of lading and booking reference, the shipper and consignee blocks, port, vessel and sailing
 * details, print details and a list of shipment rows. Like the air manifest, it carries
 * protobuf-net tags, data-contract names and the Serializable attribute. It is a separate message,
 * so its tags need not match the air manifest's. Unlike the air version, it has no finalised flag
 * and no trader identifier or contact fields, and it adds a DatePrinted value.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    [ProtoContract]
    [DataContract]
    [Serializable]
    public class OceanConsolidationManifestDto
    {
        /// <summary>
        /// Numbering starts at 15, and tag 10 is unused in this class.
        /// </summary>
        [ProtoMember(15)]
        [DataMember]
        public string BillOfLadingNumber { get; set; }
        [ProtoMember(20)]
        [DataMember]
        public string BookingReferenceNumber { get; set; }
        [ProtoMember(25)]
        [DataMember]
        public string ShipperAddress { get; set; }
        [ProtoMember(30)]
        [DataMember]
        public string ShipperName { get; set; }
        [ProtoMember(40)]
        [DataMember]
        public string ShipperStreet1 { get; set; }
        [ProtoMember(50)]
        [DataMember]
        public string ShipperStreet2 { get; set; }
        [ProtoMember(60)]
        [DataMember]
        public string ShipperStreet3 { get; set; }
        [ProtoMember(70)]
        [DataMember]
        public string ShipperCity { get; set; }
        [ProtoMember(80)]
        [DataMember]
        public string ShipperState { get; set; }
        [ProtoMember(90)]
        [DataMember]
        public string ShipperPostCode { get; set; }
        [ProtoMember(100)]
        [DataMember]
        public string ShipperCountryCode { get; set; }

        /// <summary>
        /// ConsigneeAddress is one text value next to the itemised consignee fields, and nothing
        /// here keeps the two forms in step.
        /// </summary>
        [ProtoMember(105)]
        [DataMember]
        public string ConsigneeAddress { get; set; }

        [ProtoMember(110)]
        [DataMember]
        public string ConsigneeName { get; set; }
        [ProtoMember(120)]
        [DataMember]
        public string ConsigneeStreet1 { get; set; }
        [ProtoMember(130)]
        [DataMember]
        public string ConsigneeStreet2 { get; set; }
        [ProtoMember(140)]
        [DataMember]
        public string ConsigneeStreet3 { get; set; }
        [ProtoMember(150)]
        [DataMember]
        public string ConsigneeCity { get; set; }
        [ProtoMember(160)]
        [DataMember]
        public string ConsigneeState { get; set; }
        [ProtoMember(170)]
        [DataMember]
        public string ConsigneePostCode { get; set; }
        [ProtoMember(180)]
        [DataMember]
        public string ConsigneeCountryCode { get; set; }

        [ProtoMember(190)]
        [DataMember]
        public string PortOfOrigin { get; set; }
        [ProtoMember(200)]
        [DataMember]
        public string VesselName { get; set; }
        [ProtoMember(210)]
        [DataMember]
        public DateTime? SailingDate { get; set; }
        [ProtoMember(220)]
        [DataMember]
        public string TotalNumberOfPieces { get; set; }
        [ProtoMember(230)]
        [DataMember]
        public string PortOfDestination { get; set; }
        [ProtoMember(240)]
        [DataMember]
        public string TotalGrossWeight { get; set; }
        /// <summary>
        /// DatePrinted is a plain DateTime, so an unset value arrives as DateTime.MinValue.
        /// SailingDate, by contrast, is nullable and can be absent. PrintedBy sits at tag 255, just
        /// after it.
        /// </summary>
        [ProtoMember(250)]
        [DataMember]
        public DateTime DatePrinted { get; set; }
        [ProtoMember(255)]
        [DataMember]
        public string PrintedBy { get; set; }

        [ProtoMember(260)]
        [DataMember]
        public IList<OceanConsolidationManifestShipmentDto> Shipments { get; set; }

        [ProtoMember(270)]
        [DataMember]
        public Guid ConsolidationId { get; set; }

        /// <summary>
        /// Shipments starts empty so rows can be added at once. protobuf-net runs this constructor,
        /// so it yields an empty list instead of null when no rows were sent.
        /// </summary>
        public OceanConsolidationManifestDto()
        {
            this.Shipments = new List<OceanConsolidationManifestShipmentDto>();
        }
    }
}
