/*
 * Typed table for unloading-remarks item rows, mapped to the Ncts.NctsUnloadingRemarksItem source
 * table. It has eight columns: the item ID, ID columns for the remarks header and a declaration
 * item, the commodity code, the goods description, gross and net mass, and the item number. When
 * the container row's parent setter links a container to an item, it reads that item's
 * NctsUnloadingRemarksItemID column. As in the container table, new rows are built as
 * NctsUnloadingRemarksItem and columns are resolved lazily by name and cached. The mapping and the
 * captions list the columns in the same order.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// strongly typed DataTable for the EntityModel entity type 'NctsUnloadingRemarksItem'.
  /// </summary>
  // Disable the warning about XML comments missing for public types.
  #pragma warning disable 1591
  [FensaFen.Util.BindingBrowsable(false)]
  [Serializable]
  public class NctsUnloadingRemarksItemDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// One cache field per mapped column, each null until its property first calls GetColumn.
    /// </summary>
    private System.Data.DataColumn mNctsUnloadingRemarksItemIDColumn;
    private System.Data.DataColumn mNctsUnloadingRemarksHeaderIDColumn;
    private System.Data.DataColumn mNctsDeclarationItemIDColumn;
    private System.Data.DataColumn mCommodityCodeColumn;
    private System.Data.DataColumn mGoodsDescriptionColumn;
    private System.Data.DataColumn mGrossMassColumn;
    private System.Data.DataColumn mNetMassColumn;
    private System.Data.DataColumn mItemNumberColumn;
 
    public NctsUnloadingRemarksItemDataTable() {}

    protected NctsUnloadingRemarksItemDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context) {}

    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
      // Rows come out as NctsUnloadingRemarksItem, the type whose Create factory assigns the
      // header right after construction.
      return new NctsUnloadingRemarksItem(builder);
    }

    protected override System.Type GetRowType() {
      return typeof(NctsUnloadingRemarksItem);
    }
 
    /// <summary>
    /// Gets the name of the 'DataSource' that this DataTable should get its data from.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        // Same data source key as the container table, so item and container rows draw on the same
        // named source.
        return "default";
      }
    }
    public DataColumn NctsUnloadingRemarksItemIDColumn {
      get {
        // Lazy lookup: the column is found by name once and reused; a null result is not cached,
        // so the lookup repeats on the next call.
        if (mNctsUnloadingRemarksItemIDColumn != null) {
          return mNctsUnloadingRemarksItemIDColumn;
        }
        mNctsUnloadingRemarksItemIDColumn = GetColumn("NctsUnloadingRemarksItemID", true);
        return mNctsUnloadingRemarksItemIDColumn;
      }
    }
    public DataColumn NctsUnloadingRemarksHeaderIDColumn {
      get {
        if (mNctsUnloadingRemarksHeaderIDColumn != null) {
          return mNctsUnloadingRemarksHeaderIDColumn;
        }
        mNctsUnloadingRemarksHeaderIDColumn = GetColumn("NctsUnloadingRemarksHeaderID", true);
        return mNctsUnloadingRemarksHeaderIDColumn;
      }
    }
    public DataColumn NctsDeclarationItemIDColumn {
      get {
        if (mNctsDeclarationItemIDColumn != null) {
          return mNctsDeclarationItemIDColumn;
        }
        mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
        return mNctsDeclarationItemIDColumn;
      }
    }
    public DataColumn CommodityCodeColumn {
      get {
        if (mCommodityCodeColumn != null) {
          return mCommodityCodeColumn;
        }
        mCommodityCodeColumn = GetColumn("CommodityCode", true);
        return mCommodityCodeColumn;
      }
    }
    public DataColumn GoodsDescriptionColumn {
      get {
        if (mGoodsDescriptionColumn != null) {
          return mGoodsDescriptionColumn;
        }
        mGoodsDescriptionColumn = GetColumn("GoodsDescription", true);
        return mGoodsDescriptionColumn;
      }
    }
    public DataColumn GrossMassColumn {
      get {
        if (mGrossMassColumn != null) {
          return mGrossMassColumn;
        }
        mGrossMassColumn = GetColumn("GrossMass", true);
        return mGrossMassColumn;
      }
    }
    public DataColumn NetMassColumn {
      get {
        if (mNetMassColumn != null) {
          return mNetMassColumn;
        }
        mNetMassColumn = GetColumn("NetMass", true);
        return mNetMassColumn;
      }
    }
    public DataColumn ItemNumberColumn {
      get {
        if (mItemNumberColumn != null) {
          return mItemNumberColumn;
        }
        mItemNumberColumn = GetColumn("ItemNumber", true);
        return mItemNumberColumn;
      }
    }
    protected override TableMappingInfo CreateTableMappingInfo() {

      var tableInfo = new RdbTableMappingInfo(this);      
      // Owner and table name together give Ncts.NctsUnloadingRemarksItem as the source, and "*"
      // requests all of its columns; only the eight below are mapped.
      tableInfo.SourceOwnerName = "Ncts";
      tableInfo.SourceTableName = "NctsUnloadingRemarksItem";
      tableInfo.ConcurrencyColumnName = "";
      tableInfo.SourceColumnNames      = "*";
      
      var columnMappings = tableInfo.TableMapping.ColumnMappings;
      // Cleared before adding, so the mapping holds exactly these eight entries, each to a source
      // column of the same name. Adding a column to this table needs a line here, a cache field,
      // an accessor and a caption line.
      columnMappings.Clear();
      columnMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
      columnMappings.Add("NctsUnloadingRemarksHeaderID", "NctsUnloadingRemarksHeaderID");
      columnMappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
      columnMappings.Add("CommodityCode", "CommodityCode");
      columnMappings.Add("GoodsDescription", "GoodsDescription");
      columnMappings.Add("GrossMass", "GrossMass");
      columnMappings.Add("NetMass", "NetMass");
      columnMappings.Add("ItemNumber", "ItemNumber");
      return tableInfo;

    }
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    public override void InitColumnProperties() {
      // Base setup runs first; touching each accessor here resolves and caches all eight columns,
      // and each caption is the column name itself.
      base.InitColumnProperties();
      NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
      NctsUnloadingRemarksHeaderIDColumn.Caption = "NctsUnloadingRemarksHeaderID";
      NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
      CommodityCodeColumn.Caption = "CommodityCode";
      GoodsDescriptionColumn.Caption = "GoodsDescription";
      GrossMassColumn.Caption = "GrossMass";
      NetMassColumn.Caption = "NetMass";
      ItemNumberColumn.Caption = "ItemNumber";
    }
  }
  #pragma warning restore 1591
}
