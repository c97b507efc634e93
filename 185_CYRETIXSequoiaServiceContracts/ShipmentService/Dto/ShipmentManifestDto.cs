/*
 * A printable manifest for one shipment: header fields for the air waybill, shipper and consignee
 * addresses, flight and totals, plus a list of jobs, each with its own parties, pieces, weight and
 * description. Both classes carry [Serializable] as well as DataContract and protobuf attributes,
 * so they can pass through the binary formatter, the DataContract serializer or protobuf-net. Job
 * entries reuse the header's field layout for the parties, but their tags start again at 10.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
	[Serializable]
	[DataContract]
    [ProtoContract]
    public class ShipmentManifestDto 
    {
		/// <summary>
		/// IsFinalised is a plain bool, so an unset value reads as false.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public bool IsFinalised { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string AirWaybillMaster { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string AirWaybillHouse { get; set; }

		/// <summary>
		/// The address is held both as one preformatted waybill string and as separate name,
		/// street, city, state, postcode and country fields; nothing here keeps the two in step.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public string AirWaybillShipperAddress { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string ShipperName { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string ShipperStreet1 { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string ShipperStreet2 { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string ShipperStreet3 { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string ShipperCity { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string ShipperState { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string ShipperPostCode { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string ShipperCountryCode { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public string AirWaybillConsigneeAddress { get; set; }

		[DataMember]
		[ProtoMember(140)]
		public string ConsigneeName { get; set; }

		[DataMember]
		[ProtoMember(150)]
		public string ConsigneeStreet1 { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public string ConsigneeStreet2 { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public string ConsigneeStreet3 { get; set; }

		[DataMember]
		[ProtoMember(180)]
		public string ConsigneeCity { get; set; }

		[DataMember]
		[ProtoMember(190)]
		public string ConsigneeState { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public string ConsigneePostCode { get; set; }

		[DataMember]
		[ProtoMember(210)]
		public string ConsigneeCountryCode { get; set; }

		[DataMember]
		[ProtoMember(220)]
		public string AirportOfOrigin { get; set; }

		[DataMember]
		[ProtoMember(230)]
		public string FlightNumber { get; set; }

		[DataMember]
		[ProtoMember(240)]
		public DateTime? FlightDate { get; set; }

		/// <summary>
		/// The totals are text, not numbers, so this contract applies no parsing, rounding or unit.
		/// </summary>
		[DataMember]
		[ProtoMember(250)]
		public string TotalNumberOfPieces { get; set; }

		[DataMember]
		[ProtoMember(260)]
		public string AirportOfDestination { get; set; }

		[DataMember]
		[ProtoMember(270)]
		public string TotalGrossWeight { get; set; }

		[DataMember]
		[ProtoMember(280)]
		public string PrintedBy { get; set; }

		/// <summary>
		/// Repeated protobuf field 290 holds the manifest's jobs, kept in the order the list gives
		/// them.
		/// </summary>
		[DataMember]
		[ProtoMember(290)]
		public IList<ShipmentManifestJobDto> Jobs { get; set; }

		/// <summary>
		/// ShipmentId is a non-nullable Guid, so the object always holds a value here even if the
		/// sender never set one.
		/// </summary>
		[DataMember]
		[ProtoMember(300)]
		public Guid ShipmentId { get; set; }

		/// <summary>
		/// Starts Jobs as an empty list; the DataContract and binary formatter paths skip
		/// constructors, so Jobs can come back null there.
		/// </summary>
		public ShipmentManifestDto()
		{
			Jobs = new List<ShipmentManifestJobDto>();
		}
    }

    /// <summary>
    /// One manifest line; its protobuf tags are independent of the parent's, so the same number
    /// means a different field here.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class ShipmentManifestJobDto
    {
		[DataMember]
		[ProtoMember(10)]
		public string JobReference { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string Destination { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string ShipperName { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string ShipperStreet1 { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string ShipperStreet2 { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string ShipperStreet3 { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string ShipperCity { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string ShipperState { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string ShipperPostCode { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string ShipperCountryCode { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string ConsigneeName { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string ConsigneeStreet1 { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public string ConsigneeStreet2 { get; set; }

		[DataMember]
		[ProtoMember(140)]
		public string ConsigneeStreet3 { get; set; }

		[DataMember]
		[ProtoMember(150)]
		public string ConsigneeCity { get; set; }

		[DataMember]
		[ProtoMember(160)]
		public string ConsigneeState { get; set; }

		[DataMember]
		[ProtoMember(170)]
		public string ConsigneePostCode { get; set; }

		[DataMember]
		[ProtoMember(180)]
		public string ConsigneeCountryCode { get; set; }

		/// <summary>
		/// Pieces and Weight are strings, like the header totals.
		/// </summary>
		[DataMember]
		[ProtoMember(190)]
		public string Pieces { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public string Weight { get; set; }

		[DataMember]
		[ProtoMember(210)]
		public string JobDescription { get; set; }

		[DataMember]
		[ProtoMember(220)]
		public string AirWaybillShipperAddress { get; set; }

		[DataMember]
		[ProtoMember(230)]
		public string AirWaybillConsigneeAddress { get; set; }
    }
}
