/*
 * Defines the row and table types for System.AllowedGateway records, which hold an
 * AllowedGatewayID, a BadgeTypeID, a GatewayID and a RowVersion. AllowedGatewayDataTable creates
 * AllowedGateway rows and resolves each of its four DataColumns by name on first use, caching it.
 * It also builds a one-to-one column mapping whose concurrency column is RowVersion, where
 * AIStatementCode leaves that setting empty.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Runtime.Serialization;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlTypes;
  using System.Linq.Expressions;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Row type created by AllowedGatewayDataTable; it adds nothing to its base class.
  /// </summary>
  [Serializable]
  public sealed class AllowedGateway : AllowedGatewayDataRow {

    /// <summary>
    /// Private; forwards a null DataRowBuilder through the public constructor.
    /// </summary>
    private AllowedGateway()
      : this((System.Data.DataRowBuilder) null) {
    }

    public AllowedGateway(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

  }

  [Serializable]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class AllowedGatewayDataTable : CyretixBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cached column handles, null until first resolved by name.
    /// </summary>
    private System.Data.DataColumn mAllowedGatewayIDColumn;
    private System.Data.DataColumn mBadgeTypeIDColumn;
    private System.Data.DataColumn mGatewayIDColumn;
    private System.Data.DataColumn mRowVersionColumn;

    public AllowedGatewayDataTable() {}

    protected AllowedGatewayDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
      System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) {}

    /// <summary>
    /// DataTable.NewRow calls this, so each row this table creates is an AllowedGateway.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new AllowedGateway(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof (AllowedGateway);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    public DataColumn AllowedGatewayIDColumn {
      get {
        // First access looks up "AllowedGatewayID" and stores it. Later calls reuse the stored
        // reference, and the other three columns work the same way.
        if (this.mAllowedGatewayIDColumn != null) {
          return this.mAllowedGatewayIDColumn;
        }
        this.mAllowedGatewayIDColumn = base.GetColumn("AllowedGatewayID", true);
        return this.mAllowedGatewayIDColumn;
      }
    }

    public DataColumn BadgeTypeIDColumn {
      get {
        if (this.mBadgeTypeIDColumn != null) {
          return this.mBadgeTypeIDColumn;
        }
        this.mBadgeTypeIDColumn = base.GetColumn("BadgeTypeID", true);
        return this.mBadgeTypeIDColumn;
      }
    }

    public DataColumn GatewayIDColumn {
      get {
        if (this.mGatewayIDColumn != null) {
          return this.mGatewayIDColumn;
        }
        this.mGatewayIDColumn = base.GetColumn("GatewayID", true);
        return this.mGatewayIDColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (this.mRowVersionColumn != null) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = base.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }

    /// <summary>
    /// Maps owner System, table AllowedGateway. Clearing first leaves exactly four identity
    /// mappings.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var mapInfo = new RdbTableMappingInfo(this){
        SourceOwnerName = "System",
        SourceTableName = "AllowedGateway"
      };
      // RowVersion is named as the concurrency column.
      mapInfo.ConcurrencyColumnName = "RowVersion";
      mapInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = mapInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("AllowedGatewayID", "AllowedGatewayID");
      columnMappings.Add("BadgeTypeID", "BadgeTypeID");
      columnMappings.Add("GatewayID", "GatewayID");
      columnMappings.Add("RowVersion", "RowVersion");
      return mapInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base setup first, then each caption equals its column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.AllowedGatewayIDColumn.Caption = "AllowedGatewayID";
      this.BadgeTypeIDColumn.Caption = "BadgeTypeID";
      this.GatewayIDColumn.Caption = "GatewayID";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
}
