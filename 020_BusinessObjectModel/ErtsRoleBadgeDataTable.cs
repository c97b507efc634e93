/*
 * Typed DataTable for ErtsRoleBadge rows: it creates ErtsRoleBadge rows, caches its six DataColumn
 * objects on first use, and maps them onto the System.ErtsRoleBadge source table, with RowVersion
 * as the concurrency column. InitColumnProperties captions each column after the base
 * initialisation has run.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// ErtsRoleBadgeDataTable represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ErtsRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Private Columns
    /// <summary>
    /// Each field stays null until its property first runs; neither constructor sets them, so they
    /// also start null after deserialization.
    /// </summary>
    private DataColumn mErtsRoleBadgeIDColumn;
    private DataColumn mErtsRoleIDColumn;
    private DataColumn mBadgeIDColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mRowVersionColumn;
    #endregion

    #region Constructors

    public ErtsRoleBadgeDataTable() {
    }

    /// <summary>
    /// Deserialization constructor; it passes everything to the base constructor and restores none
    /// of the cached column fields.
    /// </summary>
    protected ErtsRoleBadgeDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
        System.Runtime.Serialization.StreamingContext pContext) : base(pInfo,pContext) {
    }

    /// <summary>
    /// System.Data calls this for each new row, so rows created by this table belong to an
    /// ErtsRoleBadgeDataTable, and the cast in ErtsRoleBadgeDataRow.TypedTable succeeds for them.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ErtsRoleBadge(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ErtsRoleBadge);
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

    public DataColumn ErtsRoleBadgeIDColumn {
      get {
        // Looks the column up by name once and then returns the cached object; a null result from
        // GetColumn is not cached, so the lookup repeats on the next call. Each column property
        // below follows the same pattern.
        if (mErtsRoleBadgeIDColumn != null) return mErtsRoleBadgeIDColumn;
        mErtsRoleBadgeIDColumn = base.GetColumn("ErtsRoleBadgeID", true);
        return mErtsRoleBadgeIDColumn;
      }
    }

    public DataColumn ErtsRoleIDColumn {
      get {
        if (mErtsRoleIDColumn != null) return mErtsRoleIDColumn;
        mErtsRoleIDColumn = base.GetColumn("ErtsRoleID", true);
        return mErtsRoleIDColumn;
      }
    }

    public DataColumn BadgeIDColumn {
      get {
        if (mBadgeIDColumn != null) return mBadgeIDColumn;
        mBadgeIDColumn = base.GetColumn("BadgeID", true);
        return mBadgeIDColumn;
      }
    }

    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = base.GetColumn("CreatedBy", true);
        return mCreatedByColumn;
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
      info.SourceTableName = @"ErtsRoleBadge";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";

      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Clear drops any mappings already held, so only the six same-named pairs below remain; a
      // column added to the table needs its own Add here.
      mappings.Clear();
      mappings.Add("ErtsRoleBadgeID","ErtsRoleBadgeID");
      mappings.Add("ErtsRoleID","ErtsRoleID");
      mappings.Add("BadgeID","BadgeID");
      mappings.Add("CreatedOn","CreatedOn");
      mappings.Add("CreatedBy","CreatedBy");
      mappings.Add("RowVersion","RowVersion");
      return info;
    }

    /// <summary>
    /// Overrides only to call the base, so its behaviour is the same as the base method's.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion CreateTableMappingInfo

    #region InitColumnProperties

    public override void InitColumnProperties() {
      // The base runs first; reading each column property below also fills its cached field.
      base.InitColumnProperties();

      #region Column Captioning

      ErtsRoleBadgeIDColumn.Caption = "ErtsRoleBadgeID";
      ErtsRoleIDColumn.Caption = "ErtsRoleID";
      BadgeIDColumn.Caption = "BadgeID";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      RowVersionColumn.Caption = "RowVersion";
      #endregion
    }
    #endregion InitColumnProperties

    #endregion Other Initialization Methods
  }
}
