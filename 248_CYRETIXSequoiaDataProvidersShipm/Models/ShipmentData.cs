/*
 * Carries a shipment's fields behind the IShipmentData contract and has no PetaPoco attributes of
 * its own. Its members match ShipmentPoco's with three differences: it adds ContainerNumbers as a
 * list of strings, and it has no FwbStatus or RowVersion. Because it is internal, code outside
 * this assembly can reach it only through IShipmentData.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	internal class ShipmentData : IShipmentData
	{
		/// <summary>
		/// ShipmentTypeId, ShipmentCategoryId and ShipmentStateId are non-nullable, so an unset
		/// instance holds Guid.Empty for them. The Guid? links below hold null instead.
		/// </summary>
		public Guid ShipmentId { get; set; }
		public Guid ShipmentTypeId { get; set; }
		public Guid ShipmentCategoryId { get; set; }
		public Guid ShipmentStateId { get; set; }
		public Guid? ConsolidationId { get; set; }
		public Guid? OriginUnLocationId { get; set; }
		public Guid? DestinationUnLocationId { get; set; }
		public Guid? ConsignorAccountId { get; set; }
		public Guid? ConsigneeAccountId { get; set; }
		public Guid? AirCarrierId { get; set; }
		public Guid? OceanCarrierId { get; set; }
		public Guid? DeliveryDestinationUnLocationId { get; set; }
		public Guid? DeliveryTransportCountryId { get; set; }
		public Guid? DeliveryTransportModeId { get; set; }
		public Guid? DeliveryDestinationShedId { get; set; }

		public string ShipmentReference { get; set; }
		public string FlightNumber { get; set; }
		public DateTime? ShipmentDate { get; set; }
		public int? Packages { get; set; }
		public decimal GrossWeight { get; set; }
		public string GoodsDescription { get; set; }
		public string Master { get; set; }
		public string House { get; set; }
		public string MasterUcr { get; set; }
		public DateTime? MasterUcrCloseDateTime { get; set; }
		public string Voyage { get; set; }
		public string Vessel { get; set; }
		public DateTime ShipmentStateDateTime { get; set; }
		public string DeliveryTransportIdentity { get; set; }
		public DateTime? DeliveryDestinationDate { get; set; }
		public bool IsPendingDisassociation { get; set; }
		public bool HasCloseMucrBeenSent { get; set; }
		public bool CanCloseMucrBeSent { get; set; }
		public int? FhlStatus { get; set; }
		public DateTime? FhlStatusDateTime { get; set; }
		/// <summary>
		/// ContainerNumbers starts out null and nothing here creates the list, so readers cannot
		/// assume it is an empty list.
		/// </summary>
		public IList<string> ContainerNumbers { get; set; }
		public bool IsDeleted { get; set; }
		public Guid CreatedBy { get; set; }
		public DateTime CreatedOn { get; set; }
		public Guid ModifiedBy { get; set; }
		public DateTime ModifiedOn { get; set; }
		public string TrailerNumber { get; set; }
		public Guid? LatestMessageLogId { get; set; }
	}
}
