/*
 * One row of the air manifest, held in ConsolidationManifestDto.Shipments. A row carries the house
 * waybill number, the destination, the shipper and consignee blocks, and the row's pieces, weight
 * and description. It uses protobuf-net tags and data-contract names and carries the Serializable
 * attribute. Its shipper and consignee tags reuse the header's numbers from 25 to 186, but tags
 * are scoped per class, so the overlap causes no clash.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto
{
    [ProtoContract]
    [DataContract]
    [Serializable]
    public class ConsolidationManifestShipmentDto
    {
        /// <summary>
        /// Tag 10 holds the house waybill number, the only key a row carries; no consolidation or
        /// shipment id is included.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public string HouseAirWaybillNumber { get; set; }
        [ProtoMember(20)]
        [DataMember]
        public string Destination { get; set; }
        
        /// <summary>
        /// AirWaybillShipperAddress is a single text field alongside the itemised shipper fields
        /// from tag 30 to 104. Either form or both may be filled, since nothing here links them.
        /// </summary>
        [ProtoMember(25)]
        [DataMember]
        public string AirWaybillShipperAddress { get; set; }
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
        [ProtoMember(102)]
        [DataMember]
        public string ShipperTraderIdentifier { get; set; }
        [ProtoMember(104)]
        [DataMember]
        public string ShipperContactDetail { get; set; }

        [ProtoMember(105)]
        [DataMember]
        public string AirWaybillConsigneeAddress { get; set; }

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
        [ProtoMember(183)]
        [DataMember]
        public string ConsigneeTraderIdentifier { get; set; }
        [ProtoMember(186)]
        [DataMember]
        public string ConsigneeContactDetail { get; set; }

        /// <summary>
        /// Pieces and Weight are text, not numbers. This class neither parses them nor feeds them
        /// into the header's TotalNumberOfPieces or TotalGrossWeight.
        /// </summary>
        [ProtoMember(190)]
        [DataMember]
        public string Pieces { get; set; }
        [ProtoMember(200)]
        [DataMember]
        public string Weight { get; set; }
        [ProtoMember(210)]
        [DataMember]
        public string Description { get; set; }
    }
}
