/*
 * Maps one row of the [Declaration].[DeclarationSearch] table to a flat PetaPoco object, with one
 * property per column and no logic of its own. PetaPoco reads the TableName, PrimaryKey and Column
 * attributes to build its SQL and to fill properties from query results. Each Column string must
 * match the database column exactly, while the property name may differ, as with the ID columns
 * exposed as Id properties. The key is a Guid that the database does not generate, so a caller
 * sets it before inserting.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.DataWarehouse.PetaPoco.Pocos {
    /// <summary>
    /// PetaPoco uses this name as written, with its schema and brackets, in the SQL it generates
    /// for inserts, updates, deletes and single-row fetches.
    /// </summary>
    [TableName("[Declaration].[DeclarationSearch]")]
    [PrimaryKey("DeclarationWarehouseID", autoIncrement = false)]
    public class DeclarationSearchPoco {
        /// <summary>
        /// This is the primary key column, so PetaPoco's updates and deletes find the row by this
        /// value.
        /// </summary>
        [Column("DeclarationWarehouseID")]
        public Guid DeclarationWarehouseId { get; set; }

        /// <summary>
        /// Only DeclarationWarehouseID is declared as the key, so nothing in this mapping requires
        /// DeclarationID to be unique across rows.
        /// </summary>
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        [Column("Badge")]
        public string Badge { get; set; }

        [Column("BadgeAirportCode")]
        public string BadgeAirportCode { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }

        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("ConsignorEori")]
        public string ConsignorEori { get; set; }

        [Column("ConsignorName")]
        public string ConsignorName { get; set; }

        [Column("ConsignorShortCode")]
        public string ConsignorShortCode { get; set; }

        [Column("ConsigneeEori")]
        public string ConsigneeEori { get; set; }

        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        [Column("ConsigneeShortCode")]
        public string ConsigneeShortCode { get; set; }

        [Column("DeclarantEori")]
        public string DeclarantEori { get; set; }

        [Column("DeclarantName")]
        public string DeclarantName { get; set; }

        [Column("DeclarantShortCode")]
        public string DeclarantShortCode { get; set; }

        [Column("DocumentCode")]
        public string DocumentCode { get; set; }

        [Column("DocumentReference")]
        public string DocumentReference { get; set; }

        [Column("AiStatementCode")]
        public string AiStatementCode { get; set; }

        [Column("PreviousDocumentReference")]
        public string PreviousDocumentReference { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [Column("CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// A nullable DateTime lets a missing acceptance date come back as null rather than as a
        /// default date; the other DateTime? columns below behave the same way.
        /// </summary>
        [Column("AcceptanceDate")]
        public DateTime? AcceptanceDate { get; set; }

        [Column("EntryEpu")]
        public string EntryEpu { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("DateOfEntry")]
        public DateTime? DateOfEntry { get; set; }

        /// <summary>
        /// The lower-case r in the column name is kept as written, because PetaPoco uses the Column
        /// string verbatim and it must match the database column.
        /// </summary>
        [Column("MovementreferenceNumber")]
        public string MovementreferenceNumber { get; set; }

        [Column("Route")]
        public string Route { get; set; }

        [Column("FirstDefermentNumber")]
        public string FirstDefermentNumber { get; set; }

        [Column("SecondDefermentNumber")]
        public string SecondDefermentNumber { get; set; }

        [Column("HeaderConsigneeEori")]
        public string HeaderConsigneeEori { get; set; }

        [Column("HeaderConsigneeName")]
        public string HeaderConsigneeName { get; set; }

        [Column("HeaderConsigneeShortCode")]
        public string HeaderConsigneeShortCode { get; set; }

        [Column("HeaderConsignorEori")]
        public string HeaderConsignorEori { get; set; }

        [Column("HeaderConsignorName")]
        public string HeaderConsignorName { get; set; }

        [Column("HeaderConsignorShortCode")]
        public string HeaderConsignorShortCode { get; set; }

        [Column("StatusOfExportEntry")]
        public string StatusOfExportEntry { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// The totals and paid amounts are decimal?, so a missing amount stays null instead of
        /// reading as zero. Nothing in this class checks a paid figure against its total or adds
        /// the parts up to TotalRevenue.
        /// </summary>
        [Column("TotalDuty")]
        public decimal? TotalDuty { get; set; }

        [Column("DutyPaid")]
        public decimal? DutyPaid { get; set; }

        [Column("TotalVat")]
        public decimal? TotalVat { get; set; }

        [Column("VatPaid")]
        public decimal? VatPaid { get; set; }

        [Column("TotalOther")]
        public decimal? TotalOther { get; set; }

        [Column("OtherRevenuePaid")]
        public decimal? OtherRevenuePaid { get; set; }

        [Column("TotalRevenue")]
        public decimal? TotalRevenue { get; set; }

        [Column("RevenuePaid")]
        public decimal? RevenuePaid { get; set; }

        [Column("DeclarationStatus")]
        public string DeclarationStatus { get; set; }

        [Column("DeclarationStatusModified")]
        public DateTime? DeclarationStatusModified { get; set; }

        [Column("Ics")]
        public string Ics { get; set; }

        [Column("EntryStatus")]
        public string EntryStatus { get; set; }

        [Column("ContainerNo")]
        public string ContainerNo { get; set; }

        /// <summary>
        /// WarehouseID is a string column, separate from the Guid DeclarationWarehouseID key, and
        /// maps to its own WarehouseId property.
        /// </summary>
        [Column("WarehouseID")]
        public string WarehouseId { get; set; }

        /// <summary>
        /// Representation is a nullable int, and this class gives its values no meaning.
        /// </summary>
        [Column("Representation")]
        public int? Representation { get; set; }

        [Column("DispatchCountryCode")]
        public string DispatchCountryCode { get; set; }

        [Column("AirportOfLoadingCode")]
        public string AirportOfLoadingCode { get; set; }

        [Column("DestinationCountryCode")]
        public string DestinationCountryCode { get; set; }

        [Column("DocumentStatus")]
        public string DocumentStatus { get; set; }

        [Column("PreferenceCode")]
        public string PreferenceCode { get; set; }

        [Column("ItemDescription")]
        public string ItemDescription { get; set; }

        [Column("CountryOfOriginCode")]
        public string CountryOfOriginCode { get; set; }

        [Column("CreatedOn")]
        public DateTime? CreatedOn { get; set; }

        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// IsImport, IsExport and IsOffline are plain bool, so on the object each is always true or
        /// false. The class does not stop IsImport and IsExport from being set together.
        /// </summary>
        [Column("IsImport")]
        public bool IsImport { get; set; }

        [Column("IsExport")]
        public bool IsExport { get; set; }

        [Column("IsOffline")]
        public bool IsOffline { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("Split")]
        public string Split { get; set; }

        [Column("GoodsLocation")]
        public string GoodsLocation { get; set; }

        [Column("TaxPointDate")]
        public DateTime? TaxPointDate { get; set; }

        /// <summary>
        /// PvaUsed is a plain bool like the flags above.
        /// </summary>
        [Column("PvaUsed")]
        public bool PvaUsed { get; set; }

        /// <summary>
        /// RowVersion is mapped like any other column. It carries no PetaPoco version attribute, so
        /// the library does not use it for optimistic concurrency checks on update.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
