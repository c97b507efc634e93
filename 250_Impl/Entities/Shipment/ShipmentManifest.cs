/*
 * A flat manifest record. Shipper and consignee addresses are split into name, three street lines,
 * city, state, post code and country code. It also carries flight data, totals, a PrintedBy
 * string, a finalised flag and a list of jobs.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class ShipmentManifest : IShipmentManifest
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public bool IsFinalised { get; set; }

		public string AirWaybillMaster { get; set; }

		public string AirWaybillHouse { get; set; }

		/// <summary>
		/// AirWaybillShipperAddress is a single string kept beside the split shipper fields.
		/// Nothing here keeps the two in step, and the same holds for the consignee.
		/// </summary>
		public string AirWaybillShipperAddress { get; set; }

		public string ShipperName { get; set; }

		public string ShipperStreet1 { get; set; }

		public string ShipperStreet2 { get; set; }

		public string ShipperStreet3 { get; set; }

		public string ShipperCity { get; set; }

		public string ShipperState { get; set; }

		public string ShipperPostCode { get; set; }

		public string ShipperCountryCode { get; set; }

		public string AirWaybillConsigneeAddress { get; set; }

		public string ConsigneeName { get; set; }

		public string ConsigneeStreet1 { get; set; }

		public string ConsigneeStreet2 { get; set; }

		public string ConsigneeStreet3 { get; set; }

		public string ConsigneeCity { get; set; }

		public string ConsigneeState { get; set; }

		public string ConsigneePostCode { get; set; }

		public string ConsigneeCountryCode { get; set; }
		
		public string AirportOfOrigin { get; set; }

		public string FlightNumber { get; set; }

		public DateTime? FlightDate { get; set; }

		/// <summary>
		/// Totals here are strings rather than numbers, unlike the int piece counts and decimal
		/// weights in the FHL classes. A value such as "12" is stored as text with no parsing.
		/// </summary>
		public string TotalNumberOfPieces { get; set; }

		public string AirportOfDestination { get; set; }

		public string TotalGrossWeight { get; set; }

		public string PrintedBy { get; set; }

		/// <summary>
		/// Jobs has no initialiser and stays null until assigned.
		/// </summary>
		public IList<IShipmentManifestJob> Jobs { get; set; }
	}
}
