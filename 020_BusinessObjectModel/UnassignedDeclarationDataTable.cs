/*
 * Defines the typed table that holds UnassignedDeclaration rows read from the Job-owned
 * UnassignedDeclarationsRecordsView source. The table creates its rows as UnassignedDeclaration
 * objects and resolves each of its five columns by name on first use, caching it in a field.
 * CreateTableMappingInfo describes the source mapping. UnassignedDeclarationDataRow reaches these
 * column properties through its TypedTable cast.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.SqlTypes;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [global::System.Serializable()]
  [BindingBrowsable(false)]
  public class UnassignedDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Column caches that stay null until the matching property first resolves the column by name.
    /// </summary>
    private DataColumn mDeclarationIDColumn;
    private DataColumn mTransportModeIDColumn;
    private DataColumn mIsImportColumn;
    private DataColumn mIsExportColumn;
    private DataColumn mBadgeIDColumn;

    public UnassignedDeclarationDataTable() {}

    /// <summary>
    /// Only forwards to the base; the cache fields are not restored, so they start null and refill
    /// on next access.
    /// </summary>
    protected UnassignedDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)  {}

    /// <summary>
    /// Called when the table makes a new row, so every row built this way is an
    /// UnassignedDeclaration.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)  {
      return new UnassignedDeclaration(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(UnassignedDeclaration);
    }

    // Gets the name of the DataSource containing this entity's table.
    public override String DataSourceKeyName {
      // Returns the same key, "default", as UnassignedJobsByAgentInventoryDataTable.
      get { return "default"; }
    }
    #region Generated Property: DeclarationIDColumn

    public DataColumn DeclarationIDColumn {
      get {
        // On the first call the base is asked for the DeclarationID column and the result is
        // stored; later calls return the field. If the lookup yields null, it is repeated on the
        // next call.
        if (this.mDeclarationIDColumn == null) {
          this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
        }
        return this.mDeclarationIDColumn;
      }
    }
    #endregion
    #region Generated Property: TransportModeIDColumn

    public DataColumn TransportModeIDColumn {
      get {
        if (this.mTransportModeIDColumn == null) {
          this.mTransportModeIDColumn = base.GetColumn("TransportModeID", true);
        }
        return this.mTransportModeIDColumn;
      }
    }
    #endregion
    #region Generated Property: IsImportColumn

    public DataColumn IsImportColumn {
      get {
        if (this.mIsImportColumn == null) {
          this.mIsImportColumn = base.GetColumn("IsImport", true);
        }
        return this.mIsImportColumn;
      }
    }
    #endregion
    #region Generated Property: IsExportColumn

    public DataColumn IsExportColumn {
      get {
        if (this.mIsExportColumn == null) {
          this.mIsExportColumn = base.GetColumn("IsExport", true);
        }
        return this.mIsExportColumn;
      }
    }
    #endregion
    #region Generated Property: BadgeIDColumn

    public DataColumn BadgeIDColumn {
      get {
        if (this.mBadgeIDColumn == null) {
          this.mBadgeIDColumn = base.GetColumn("BadgeID", true);
        }
        return this.mBadgeIDColumn;
      }
    }
    #endregion
    #region Generated Method: CreateTableMappingInfo

    /// <summary>
    /// Creates the mapping of this table onto its source view and columns.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // The concurrency column name is an empty string and the source columns are "*"; the source
      // is the Job-owned view named below.
      var info = new RdbTableMappingInfo(this);
      info.ConcurrencyColumnName = ""; 
      info.SourceOwnerName = @"Job";
      info.SourceTableName = @"UnassignedDeclarationsRecordsView";
      info.SourceColumnNames = "*";

      var columnMappings = info.TableMapping.ColumnMappings;
      // Cleared first so exactly the five mappings below remain, each pairing a source column with
      // the same table column name.
      columnMappings.Clear();

      columnMappings.Add("DeclarationID", "DeclarationID");
      columnMappings.Add("TransportModeID", "TransportModeID");
      columnMappings.Add("IsImport", "IsImport");
      columnMappings.Add("IsExport", "IsExport");
      columnMappings.Add("BadgeID", "BadgeID");

      return info;
    }
    #endregion
    
    #region Generated Method: UpdateTableMappingInfo
    protected override void UpdateTableMappingInfo() {
      // Only defers to the base and makes no extra mapping changes for this table.
      base.UpdateTableMappingInfo();

    }
    #endregion

    #region Generated Method: InitColumnProperties
    public override void InitColumnProperties() {
      // The base runs first. Reading each column property here also fills its cache field, and
      // each caption is set equal to its column name.
      base.InitColumnProperties();

      this.DeclarationIDColumn.Caption = "DeclarationID";

      this.TransportModeIDColumn.Caption = "TransportModeID";

      this.IsImportColumn.Caption = "IsImport";

      this.IsExportColumn.Caption = "IsExport";

      this.BadgeIDColumn.Caption = "BadgeID";
    }
    #endregion

  }
}

#pragma warning restore 1591
