/*
 * A mutable shipment record. It links lookup objects for type, category, state, locations,
 * carriers and delivery shed, and CRM accounts for consignor and consignee, with free-text
 * references and dates. Air and ocean details share the class: AirCarrier and FlightNumber sit
 * beside OceanCarrier, Voyage and Vessel, and nothing here chooses between them. There is no
 * constructor or logic, so lookups, ContainerNumbers and LatestMessageLogId start null.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Shipment
{
	public class Shipment : IShipment
	{
		public Guid Id { get; set; }

		public ISequoiaEntity Parent { get; set; }

		public IShipmentTypeLookup ShipmentType { get; set; }

		public IShipmentCategoryLookup ShipmentCategory { get; set; }

		public IShipmentStateLookup ShipmentState { get; set; }

		public IUnLocationLookup Origin { get; set; }

		public IUnLocationLookup Destination { get; set; }

		public IAccount Consignor { get; set; }

		public IAccount Consignee { get; set; }

		public IAirCarrierLookup AirCarrier { get; set; }

		public IOceanCarrierLookup OceanCarrier { get; set; }

		public IUnLocationLookup DeliveryDestination { get; set; }

		public ICountryLookup DeliveryTransportCountry { get; set; }

		public ITransportModeLookup DeliveryTransportMode { get; set; }

		public IShedLookup DeliveryDestinationShed { get; set; }

		public string ShipmentReference { get; set; }
		
		public string FlightNumber { get; set; }

		public DateTime? ShipmentDate { get; set; }

		public int? Packages { get; set; }

		/// <summary>
		/// GrossWeight is a non-nullable decimal, so an unset weight reads 0. Packages is nullable
		/// and reads null when unset.
		/// </summary>
		public decimal GrossWeight { get; set; }
		
		public string GoodsDescription { get; set; }

		public string Master { get; set; }

		public string House { get; set; }

		public string MasterUcr { get; set; }

		public DateTime? MasterUcrCloseDateTime { get; set; }

		public string Voyage { get; set; }

		public string Vessel { get; set; }

		/// <summary>
		/// This date is not nullable, so an unset value is DateTime.MinValue, unlike the nullable
		/// FhlStatusDateTime below.
		/// </summary>
		public DateTime ShipmentStateDateTime { get; set; }

		public string DeliveryTransportIdentity { get; set; }

		public DateTime? DeliveryDestinationDate { get; set; }
		
		public int? FhlStatus { get; set; }

		public DateTime? FhlStatusDateTime { get; set; }

		public IList<string> ContainerNumbers { get; set; }

		/// <summary>
		/// Audit ids here are plain Guids, so unset ones are Guid values rather than null.
		/// </summary>
		public Guid CreatedBy { get; set; }

		public DateTime CreatedOn { get; set; }

		public Guid ModifiedBy { get; set; }

		public DateTime ModifiedOn { get; set; }

		public string TrailerNumber { get; set; }

		public Guid? LatestMessageLogId { get; set; }
	}
}
