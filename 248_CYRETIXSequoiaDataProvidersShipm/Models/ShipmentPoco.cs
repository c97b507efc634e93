/*
 * PetaPoco maps each [Shipment].[Shipment] row onto one instance; AutoIncrement is off, so callers
 * must set ShipmentID before inserting. The class has no ExplicitColumns attribute, so properties
 * without [Column] map by their own names, and attributed ones use the name given. It mirrors
 * ShipmentData field for field, except that it adds FwbStatus and RowVersion and has no
 * ContainerNumbers list.
 */
using System;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models
{
	[TableName("[Shipment].[Shipment]")]
	[PrimaryKey("ShipmentID", AutoIncrement = false)]
	public class ShipmentPoco
	{
		[Column("ShipmentID")]
		public Guid ShipmentId { get; set; }

		[Column("ShipmentTypeID")]
		public Guid ShipmentTypeId { get; set; }

		[Column("ShipmentCategoryID")]
		public Guid ShipmentCategoryId { get; set; }

		[Column("ShipmentStateID")]
		public Guid ShipmentStateId { get; set; }

		/// <summary>
		/// From here on the linked ids are Guid?, so a database null maps to null. The three ids
		/// above are plain Guid and must always carry a value.
		/// </summary>
		[Column("ConsolidationID")]
		public Guid? ConsolidationId { get; set; }

		[Column("OriginUnLocationID")]
		public Guid? OriginUnLocationId { get; set; }

		[Column("DestinationUnLocationID")]
		public Guid? DestinationUnLocationId { get; set; }

		[Column("ConsignorAccountID")]
		public Guid? ConsignorAccountId { get; set; }

		[Column("ConsigneeAccountID")]
		public Guid? ConsigneeAccountId { get; set; }

		[Column("AirCarrierID")]
		public Guid? AirCarrierId { get; set; }

		[Column("OceanCarrierID")]
		public Guid? OceanCarrierId { get; set; }

		[Column("DeliveryDestinationUnLocationID")]
		public Guid? DeliveryDestinationUnLocationId { get; set; }

		[Column("DeliveryTransportCountryID")]
		public Guid? DeliveryTransportCountryId { get; set; }

		[Column("DeliveryTransportModeID")]
		public Guid? DeliveryTransportModeId { get; set; }

		[Column("DeliveryDestinationShedId")]
		public Guid? DeliveryDestinationShedId { get; set; }

		/// <summary>
		/// None of the properties from here to RowVersion has a [Column] attribute, so each maps to
		/// a column with the same name as the property.
		/// </summary>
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
		public int? FwbStatus { get; set; }
		public bool IsDeleted { get; set; }
		public Guid CreatedBy { get; set; }
		public DateTime CreatedOn { get; set; }
		public Guid ModifiedBy { get; set; }
		public DateTime ModifiedOn { get; set; }
		public string TrailerNumber { get; set; }
		/// <summary>
		/// RowVersion is an int column mapped like the rest; nothing in this class sets, increments
		/// or compares it.
		/// </summary>
		public int RowVersion { get; set; }

		[Column("LatestMessageLogID")]
		public Guid? LatestMessageLogId { get; set; }
	}
}
