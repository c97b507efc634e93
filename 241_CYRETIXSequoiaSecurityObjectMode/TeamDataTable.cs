using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Represents a strongly typed <see cref="FensaFen.Persistence.EntityTable"/> of <see cref="Team"/> instances.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class TeamDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    #region Private fields

    private DataColumn mTeamIDColumn;
    private DataColumn mSiteIDColumn;
    private DataColumn mTeamNameColumn;
    private DataColumn mIsActiveColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;

    #endregion

    #region Constructors

    public TeamDataTable() : base() {
    }

    protected TeamDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    #endregion

    #region DataTable overrides

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Team(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof(Team);
    }

    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #endregion

    #region Column Properties

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>TeamID</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn TeamIDColumn {
      get {
        if (mTeamIDColumn == null) mTeamIDColumn = GetColumn("TeamID", true);
        return mTeamIDColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>SiteID</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn SiteIDColumn {
      get {
        if (mSiteIDColumn == null) mSiteIDColumn = GetColumn("SiteID", true);
        return mSiteIDColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>TeamName</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn TeamNameColumn {
      get {
        if (mTeamNameColumn == null) mTeamNameColumn = GetColumn("TeamName", true);
        return mTeamNameColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>IsActive</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn IsActiveColumn {
      get {
        if (mIsActiveColumn == null) mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>Description</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn == null) mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>CreatedOn</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn == null) mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>CreatedBy</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn == null) mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>ModifiedOn</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn == null) mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>ModifiedBy</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn == null) mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <summary>
    /// Gets the <see cref="System.Data.DataColumn"/> instance that maps to the <c>RowVersion</c> column in a <see cref="System.Data.DataTable"/>.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn == null) mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion

    #region Initialization Helpers

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceTableName = "Team";
      mappingInfo.SourceOwnerName = "System";
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("TeamID", "TeamID");
      columnMappings.Add("SiteID", "SiteID");
      columnMappings.Add("TeamName", "TeamName");
      columnMappings.Add("IsActive", "IsActive");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()  {
      base.UpdateTableMappingInfo();
    }

    public override void  InitColumnProperties() {
      base.InitColumnProperties();
      TeamIDColumn.Caption = "TeamID";
      SiteIDColumn.Caption = "SiteID";
      TeamNameColumn.Caption = "TeamName";
      IsActiveColumn.Caption = "IsActive";
      DescriptionColumn.Caption = "Description";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }

    #endregion
  }
}
