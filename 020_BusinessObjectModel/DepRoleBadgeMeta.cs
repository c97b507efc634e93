using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class DepRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable{

    #region Private Column Variables

    /// <summary>
    /// Backing store for the DepRoleBadgeIDColumn column
    /// </summary>
    private DataColumn mDepRoleBadgeIDColumn;
    /// <summary>
    /// Backing store for the DepRoleIDColumn column
    /// </summary>
    private DataColumn mDepRoleIDColumn;
    /// <summary>
    /// Backing store for the BadgeIDColumn column
    /// </summary>
    private DataColumn mBadgeIDColumn;
    /// <summary>
    /// Backing store for the RowVersionColumn column
    /// </summary>
    private DataColumn mRowVersionColumn;

    #endregion
    #region Constructors

    public DepRoleBadgeDataTable() { }

    protected DepRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) { }

    #endregion
    #region Protected Overrides

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DepRoleBadge(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(DepRoleBadge);
    }

    #endregion
    #region Public Properties
    public override String DataSourceKeyName {
      get {return "default";}
    }

    #region DepRoleBadgeIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.DepRoleBadgeID"/>.
    /// </summary>
    public DataColumn DepRoleBadgeIDColumn {
      get {
        if (mDepRoleBadgeIDColumn != null) return mDepRoleBadgeIDColumn;
        mDepRoleBadgeIDColumn = GetColumn("DepRoleBadgeID", true);
        return mDepRoleBadgeIDColumn;
      }
    }
    #endregion DepRoleBadgeIDColumn


    #region DepRoleIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.DepRoleID"/>.
    /// </summary>
    public DataColumn DepRoleIDColumn {
      get {
        if (mDepRoleIDColumn != null) return mDepRoleIDColumn;
        mDepRoleIDColumn = GetColumn("DepRoleID", true);
        return mDepRoleIDColumn;
      }
    }
    #endregion DepRoleIDColumn


    #region BadgeIDColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.BadgeID"/>.
    /// </summary>
    public DataColumn BadgeIDColumn {
      get {
        if (mBadgeIDColumn != null) return mBadgeIDColumn;
        mBadgeIDColumn = GetColumn("BadgeID", true);
        return mBadgeIDColumn;
      }
    }
    #endregion BadgeIDColumn


    #region RowVersionColumn
    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.RowVersion"/>.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion RowVersionColumn

    #endregion


    #region Table Meta-Data

    /// <summary>
    /// Creates all mapping information for this table.
    /// </summary>
    /// <returns>Table mapping information.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      // Identify data store objects
      info.SourceOwnerName = "System";
      info.SourceTableName = "DepRoleBadge";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      // Column mapping
      System.Data.Common.DataColumnMappingCollection colMaps = info.TableMapping.ColumnMappings;
      colMaps.Clear();
      colMaps.Add("DepRoleBadgeID", "DepRoleBadgeID");
      colMaps.Add("DepRoleID", "DepRoleID");
      colMaps.Add("BadgeID", "BadgeID");
      colMaps.Add("RowVersion", "RowVersion");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      #region Column Captions

      DepRoleBadgeIDColumn.Caption = "DepRoleBadgeID";
      DepRoleIDColumn.Caption = "DepRoleID";
      BadgeIDColumn.Caption = "BadgeID";
      RowVersionColumn.Caption = "RowVersion";
      #endregion
    }
    #endregion
  }
  // DepRoleBadgeDataRow: a second copy stood here; the fuller one is in EntityQueries.cs
}
