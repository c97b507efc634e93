/*
 * Typed DataTable for ErtsRoleSetting rows, the parent side of the relation that
 * ErtsRoleBadgeDataRow follows through its ErtsRoleID column. It builds ErtsRoleSetting rows,
 * resolves its ten DataColumn objects by name on first access and caches them, and describes the
 * mapping to the System.ErtsRoleSetting source table. Every column is mapped to a source column of
 * the same name, and RowVersion is the concurrency column. InitColumnProperties runs the base
 * first and then captions each column with its own name.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// ErtsRoleSettingDataTable represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ErtsRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Private Columns
    /// <summary>
    /// Cached columns, each null until it is first read through its matching property; neither
    /// constructor fills them.
    /// </summary>
    private DataColumn mErtsRoleIDColumn;
    private DataColumn mRoleIDColumn;
    private DataColumn mNameColumn;
    private DataColumn mIsAirlineFallbackShedColumn;
    private DataColumn mRequireWarehouseLocationColumn;
    private DataColumn mPrintReleaseNoteOnClearanceColumn;
    private DataColumn mCreatePrearrivalFromP5Column;
    private DataColumn mRenominateOnFrnColumn;
    private DataColumn mSplitOnFrdColumn;
    private DataColumn mRowVersionColumn;
    #endregion

    #region Constructors

    public ErtsRoleSettingDataTable() {
    }

    /// <summary>
    /// Deserialization is handed to the base constructor; the cached column fields above start null
    /// and are looked up again on first use.
    /// </summary>
    protected ErtsRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
        System.Runtime.Serialization.StreamingContext pContext) : base(pInfo,pContext) {
    }

    /// <summary>
    /// Must agree with GetRowType below, since both name ErtsRoleSetting as this table's row type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ErtsRoleSetting(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ErtsRoleSetting);
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the name of the DataSource where this DataTable is to be loaded and updated.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #endregion Public Properties

    #region Columns

    public DataColumn ErtsRoleIDColumn {
      get {
        // The lookup happens once per table instance; if GetColumn returns null, the field stays
        // null and the next read looks again. The same pattern repeats for each column property
        // below.
        if (mErtsRoleIDColumn != null) return mErtsRoleIDColumn;
        mErtsRoleIDColumn = base.GetColumn("ErtsRoleID", true);
        return mErtsRoleIDColumn;
      }
    }

    public DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) return mRoleIDColumn;
        mRoleIDColumn = base.GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }

    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = base.GetColumn("Name", true);
        return mNameColumn;
      }
    }

    public DataColumn IsAirlineFallbackShedColumn {
      get {
        if (mIsAirlineFallbackShedColumn != null) return mIsAirlineFallbackShedColumn;
        mIsAirlineFallbackShedColumn = base.GetColumn("IsAirlineFallbackShed", true);
        return mIsAirlineFallbackShedColumn;
      }
    }

    public DataColumn RequireWarehouseLocationColumn {
      get {
        if (mRequireWarehouseLocationColumn != null) return mRequireWarehouseLocationColumn;
        mRequireWarehouseLocationColumn = base.GetColumn("RequireWarehouseLocation", true);
        return mRequireWarehouseLocationColumn;
      }
    }

    public DataColumn PrintReleaseNoteOnClearanceColumn {
      get {
        if (mPrintReleaseNoteOnClearanceColumn != null) return mPrintReleaseNoteOnClearanceColumn;
        mPrintReleaseNoteOnClearanceColumn = base.GetColumn("PrintReleaseNoteOnClearance", true);
        return mPrintReleaseNoteOnClearanceColumn;
      }
    }

    public DataColumn CreatePrearrivalFromP5Column {
      get {
        if (mCreatePrearrivalFromP5Column != null) return mCreatePrearrivalFromP5Column;
        mCreatePrearrivalFromP5Column = base.GetColumn("CreatePrearrivalFromP5", true);
        return mCreatePrearrivalFromP5Column;
      }
    }

    public DataColumn RenominateOnFrnColumn {
      get {
        if (mRenominateOnFrnColumn != null) return mRenominateOnFrnColumn;
        mRenominateOnFrnColumn = base.GetColumn("RenominateOnFrn", true);
        return mRenominateOnFrnColumn;
      }
    }

    public DataColumn SplitOnFrdColumn {
      get {
        if (mSplitOnFrdColumn != null) return mSplitOnFrdColumn;
        mSplitOnFrdColumn = base.GetColumn("SplitOnFrd", true);
        return mSplitOnFrdColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion Columns

    #region Other Initialization Methods

    #region CreateTableMappingInfo

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = @"System";
      info.SourceTableName = @"ErtsRoleSetting";
      // RowVersion serves both as a mapped data column below and as the concurrency column named
      // here.
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";

      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the ten pairs below, each source name equal to its DataTable
      // column name; a new column must be added both here and as a property above.
      mappings.Clear();
      mappings.Add("ErtsRoleID","ErtsRoleID");
      mappings.Add("RoleID","RoleID");
      mappings.Add("Name","Name");
      mappings.Add("IsAirlineFallbackShed","IsAirlineFallbackShed");
      mappings.Add("RequireWarehouseLocation","RequireWarehouseLocation");
      mappings.Add("PrintReleaseNoteOnClearance","PrintReleaseNoteOnClearance");
      mappings.Add("CreatePrearrivalFromP5","CreatePrearrivalFromP5");
      mappings.Add("RenominateOnFrn","RenominateOnFrn");
      mappings.Add("SplitOnFrd","SplitOnFrd");
      mappings.Add("RowVersion","RowVersion");
      return info;
    }

    /// <summary>
    /// Adds nothing to the base method; it only calls it.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion CreateTableMappingInfo

    #region InitColumnProperties

    public override void InitColumnProperties() {
      // Base initialisation comes first, so the captions below are the last values this method
      // writes, and reading each property also caches its column.
      base.InitColumnProperties();

      #region Column Captioning

      ErtsRoleIDColumn.Caption = "ErtsRoleID";
      RoleIDColumn.Caption = "RoleID";
      NameColumn.Caption = "Name";
      IsAirlineFallbackShedColumn.Caption = "IsAirlineFallbackShed";
      RequireWarehouseLocationColumn.Caption = "RequireWarehouseLocation";
      PrintReleaseNoteOnClearanceColumn.Caption = "PrintReleaseNoteOnClearance";
      CreatePrearrivalFromP5Column.Caption = "CreatePrearrivalFromP5";
      RenominateOnFrnColumn.Caption = "RenominateOnFrn";
      SplitOnFrdColumn.Caption = "SplitOnFrd";
      RowVersionColumn.Caption = "RowVersion";
      #endregion
    }
    #endregion InitColumnProperties

    #endregion Other Initialization Methods
  }
}
