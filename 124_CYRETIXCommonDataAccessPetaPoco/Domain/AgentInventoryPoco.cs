/*
 * Maps each row of the [Ccsuk].[AgentInventory] table onto one object for PetaPoco to read and
 * write. Each property is tied to its column by the Column attribute rather than by its property
 * name. Nullable types mark the columns that may be left empty, while the other properties always
 * carry a value.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.AgentInventory.PetaPoco.Domain
{
    /// <summary>
    /// The key is not generated by the database, so a caller inserting a row must set
    /// AgentInventoryId first. An unset key is written as Guid.Empty.
    /// </summary>
    [TableName("[Ccsuk].[AgentInventory]")]
    [PrimaryKey("AgentInventoryId", autoIncrement = false)]
    public class AgentInventoryPoco
    {
        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("ErtsInventoryID")]
        public Guid? ErtsInventoryId { get; set; }

        [Column("NominatedAgentID")]
        public Guid NominatedAgentId { get; set; }

        [Column("ParentAirWaybillId")]
        public Guid? ParentAirWaybillId { get; set; }

        [Column("OriginLocationID")]
        public Guid? OriginLocationId { get; set; }

        [Column("DestinationLocationID")]
        public Guid? DestinationLocationId { get; set; }

        [Column("ReceiptLocationID")]
        public Guid? ReceiptLocationId { get; set; }

        [Column("ShedID")]
        public Guid? ShedId { get; set; }

        [Column("CarrierID")]
        public Guid? CarrierId { get; set; }

        [Column("SdcCodeID")]
        public Guid? SdcCodeId { get; set; }

        [Column("InventoryStatusID")]
        public Guid? InventoryStatusId { get; set; }

        [Column("CustomsStatusID")]
        public Guid? CustomsStatusId { get; set; }

        [Column("RenominateToAgentID")]
        public Guid? RenominateToAgentId { get; set; }

        [Column("AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }

        [Column("AirWaybillSplitReference")]
        public string AirWaybillSplitReference { get; set; }

        [Column("FlightNumber")]
        public string FlightNumber { get; set; }

        [Column("FlightDate")]
        public DateTime? FlightDate { get; set; }

        [Column("IsMaster")]
        public bool? IsMaster { get; set; }

        [Column("PiecesExpected")]
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// The column name is spelled "PiecesRecieved" while the property is PiecesReceived. The
        /// attribute string must match the database column exactly for the mapping to work.
        /// </summary>
        [Column("PiecesRecieved")]
        public int PiecesReceived { get; set; }

        [Column("GrossWeight")]
        public decimal? GrossWeight { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("Status1Set")]
        public DateTime? Status1Set { get; set; }

        /// <summary>
        /// Status2Set holds a nullable flag, while Status1Set holds a nullable time.
        /// </summary>
        [Column("Status2Set")]
        public bool? Status2Set { get; set; }

        [Column("CcsCreationTime")]
        public DateTime? CcsCreationTime { get; set; }

        [Column("CustomsSummaryText")]
        public string CustomsSummaryText { get; set; }

        [Column("CustomsSummaryTime")]
        public DateTime? CustomsSummaryTime { get; set; }

        [Column("AgentReference")]
        public string AgentReference { get; set; }

        [Column("StatusTime")]
        public DateTime? StatusTime { get; set; }

        [Column("IsPreArrival")]
        public bool? IsPreArrival { get; set; }

        [Column("IsAgentPrearrival")]
        public bool IsAgentPrearrival { get; set; }

        /// <summary>
        /// This property is not nullable, so an object created in code writes false here unless it
        /// is set otherwise.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("Finalised")]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy are not nullable. When left unset they are written as
        /// DateTime.MinValue and Guid.Empty.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// This is mapped as an ordinary Column, not a PetaPoco VersionColumn, so PetaPoco performs
        /// no concurrency check against it on update.
        /// </summary>
        [Column("RowVersion")]
        public int? RowVersion { get; set; }

        [Column("TemporaryStorageEndDate")]
        public DateTime? TemporaryStorageEndDate { get; set; }
    }
}
