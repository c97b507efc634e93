using System;
using FensaFen.Directory;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using FensaFen.Linq;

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
  #region DepRoleBadgeDataRow

  [System.Serializable()]
  public abstract class DepRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region CTOR


    protected DepRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}


    #endregion



    #region Table property

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public DepRoleBadgeDataTable TypedTable {
      get {return (DepRoleBadgeDataTable)Table;}
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]		
    public static Type GetTableType() {
      return typeof(DepRoleBadgeDataTable);
    }
    #endregion
    #region SqlWhereClause

    /// <summary>
    /// Gets the default SQL <c>WHERE</c> clause to be used when executing <see cref="DepRoleBadge" /> queries.
    /// </summary>

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual String SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion

    #region ForceSqlDistinct

    /// <summary>
    /// Indicates whether all queries for <see cref="DepRoleBadge" /> include the DISTINCT keyword in their generated SQL.
    /// </summary>

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion

    #region DepRoleBadgeID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.DepRoleBadgeID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DepRoleBadgeIDColumn {
      get {return TypedTable.DepRoleBadgeIDColumn;}
    }

    #endregion
    #region DepRoleID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.DepRoleID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DepRoleIDColumn {
      get {return TypedTable.DepRoleIDColumn;}
    }

    #endregion
    #region BadgeID

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.BadgeID"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      get {return TypedTable.BadgeIDColumn;}
    }

    #endregion
    #region RowVersion

    /// <summary>
    /// Gets the underlying <see cref="DataColumn" /> for <see cref="DepRoleBadge.RowVersion"/>.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get {return TypedTable.RowVersionColumn;}
    }

    #endregion
  }
  #endregion
}
