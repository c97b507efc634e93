/*
 * Maps the full consolidation record for PetaPoco reads and writes, keyed by a caller-supplied
 * ConsolidationId since AutoIncrement is false. Related entities such as type, state, carriers,
 * locations and accounts appear only as Guid ids, with nullable Guids for links that may be
 * absent. Value-type properties declared without a question mark expect non-NULL columns, while
 * the nullable ones and the strings accept NULL. Audit fields pair the non-nullable CreatedOn and
 * CreatedBy with the optional ModifiedOn and ModifiedBy.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco.Domain
{
	/// <summary>
	/// Represents a single row from [Consolidation].[Consolidation] table.
	/// </summary>
	[TableName("[Consolidation].[Consolidation]")]
	[PrimaryKey("ConsolidationID", AutoIncrement = false)]
	public class ConsolidationPoco
	{
		[Column("ConsolidationID")]
		public System.Guid ConsolidationId { get; set; }

		[Column("ConsolidationTypeID")]
		public System.Guid ConsolidationTypeId { get; set; }

		[Column("ConsolidationCategoryID")]
		public System.Guid? ConsolidationCategoryId { get; set; }

		/// <summary>
		/// ConsolidationStateId is required and sits alongside the non-nullable
		/// ConsolidationStateDateTime further down.
		/// </summary>
		[Column("ConsolidationStateID")]
		public System.Guid ConsolidationStateId { get; set; }

		/// <summary>
		/// Air and ocean carrier ids are separate nullable columns, so a row can hold either, both
		/// or neither.
		/// </summary>
		[Column("AirCarrierID")]
		public System.Guid? AirCarrierId { get; set; }

		[Column("OceanCarrierID")]
		public System.Guid? OceanCarrierId { get; set; }

		[Column("OriginUnLocationID")]
		public System.Guid? OriginUnLocationId { get; set; }

		[Column("DestinationUnLocationID")]
		public System.Guid? DestinationUnLocationId { get; set; }

		[Column("ConsignorAccountID")]
		public System.Guid? ConsignorAccountId { get; set; }

		[Column("ConsigneeAccountID")]
		public System.Guid? ConsigneeAccountId { get; set; }

		[Column("DeliveryDestinationUnLocationID")]
		public System.Guid? DeliveryDestinationUnLocationId { get; set; }

		[Column("DeliveryTransportCountryID")]
		public System.Guid? DeliveryTransportCountryId { get; set; }

		[Column("DeliveryTransportModeID")]
		public System.Guid? DeliveryTransportModeId { get; set; }

		[Column("DeliveryDestinationShedID")]
		public System.Guid? DeliveryDestinationShedId { get; set; }

		[Column("ConsolidationReference")]
		public string ConsolidationReference { get; set; }

		[Column("InternalReference")]
		public string InternalReference { get; set; }

		[Column("MasterDocument")]
		public string MasterDocument { get; set; }

		[Column("HouseDocument")]
		public string HouseDocument { get; set; }

		[Column("TransportIdentity")]
		public string TransportIdentity { get; set; }

		[Column("DepartureDate")]
		public System.DateTime? DepartureDate { get; set; }

		[Column("MaximumGrossWeight")]
		public double? MaximumGrossWeight { get; set; }

		[Column("Vessel")]
		public string Vessel { get; set; }

		[Column("CloseOutDateTime")]
		public DateTime? CloseOutDateTime { get; set; }

		[Column("MasterUcr")]
		public string MasterUcr { get; set; }
		
		[Column("ConsolidationStateDateTime")]
		public DateTime ConsolidationStateDateTime { get; set; }

		[Column("Notes")]
		public string Notes { get; set; }

		/// <summary>
		/// MasterUcrCloseDateTime is nullable, while the two close MUCR flags below are
		/// non-nullable booleans.
		/// </summary>
		[Column("MasterUcrCloseDateTime")]
		public DateTime? MasterUcrCloseDateTime { get; set; }

		[Column("DeliveryDestinationDate")]
		public DateTime? DeliveryDestinationDate { get; set; }

		[Column("DeliveryTransportIdentity")]
		public string DeliveryTransportIdentity { get; set; }

		[Column("HasCloseMucrBeenSent")]
		public bool HasCloseMucrBeenSent { get; set; }

		[Column("CanCloseMucrBeSent")]
		public bool CanCloseMucrBeSent { get; set; }

		[Column("IsDeleted")]
		public bool IsDeleted { get; set; }

		[Column("ModifiedOn")]
		public DateTime? ModifiedOn { get; set; }

		[Column("ModifiedBy")]
		public Guid? ModifiedBy { get; set; }

		/// <summary>
		/// Creation fields use non-nullable types, unlike the modification fields above.
		/// </summary>
		[Column("CreatedOn")]
		public DateTime CreatedOn { get; set; }

		[Column("CreatedBy")]
		public Guid CreatedBy { get; set; }

		/// <summary>
		/// RowVersion is mapped with a plain Column attribute rather than PetaPoco's VersionColumn,
		/// so the mapping adds no optimistic concurrency check; its value is read and written like
		/// any other int.
		/// </summary>
		[Column("RowVersion")]
		public int RowVersion { get; set; }

		[Column("TrailerNumber")]
		public string TrailerNumber { get; set; }

		[Column("LatestMessageLogID")]
		public Guid? LatestMessageLogId { get; set; }
	}
}
