using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Provides access to the data and schema for the "System.UserBadgeCodes" table.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class UserBadgeCodesDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mUserBadgeCodesIDColumn;
    private DataColumn mRoleIDColumn;
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mRoleTypeNameColumn;
    private DataColumn mBadgeCodeColumn;
    private DataColumn mUserIDColumn;
    private DataColumn mLocationColumn;
    private DataColumn mBadgeTypeNameColumn;
    private DataColumn mBadgeTypeIDColumn;

    /// <summary>
    /// Initializes a new UserBadgeCodesDataTable instance.
    /// </summary>
    public UserBadgeCodesDataTable() { }

    /// <summary>
    /// Deserializes a UserBadgeCodesDataTable instance.
    /// </summary>
    protected UserBadgeCodesDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Creates a new UserBadgeCodes row from the row builder.
    /// </summary>
    /// <param name="pRowBuilder">A System.Data.DataRowBuilder instance.</param>
    /// <returns>A DataRow instance.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new UserBadgeCodes(pRowBuilder);
    }

    /// <summary>
    /// Gets the type of the datarow for this datatable.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(UserBadgeCodes);
    }

    /// <summary>
    /// Gets the data source key name.
    /// </summary>
    /// <value>The data source key name.</value>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    /// <summary>
    /// Gets the column which contains the data for the "UserBadgeCodesID" field.
    /// </summary>
    public DataColumn UserBadgeCodesIDColumn {
      get {
        if (mUserBadgeCodesIDColumn != null) return mUserBadgeCodesIDColumn;
        mUserBadgeCodesIDColumn = GetColumn("UserBadgeCodesID",true);
        return mUserBadgeCodesIDColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "RoleID" field.
    /// </summary>
    public DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) return mRoleIDColumn;
        mRoleIDColumn = GetColumn("RoleID",true);
        return mRoleIDColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "RoleTypeID" field.
    /// </summary>
    public DataColumn RoleTypeIDColumn {
      get {
        if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
        mRoleTypeIDColumn = GetColumn("RoleTypeID",true);
        return mRoleTypeIDColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "RoleTypeName" field.
    /// </summary>
    public DataColumn RoleTypeNameColumn {
      get {
        if (mRoleTypeNameColumn != null) return mRoleTypeNameColumn;
        mRoleTypeNameColumn = GetColumn("RoleTypeName",true);
        return mRoleTypeNameColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "BadgeCode" field.
    /// </summary>
    public DataColumn BadgeCodeColumn {
      get {
        if (mBadgeCodeColumn != null) return mBadgeCodeColumn;
        mBadgeCodeColumn = GetColumn("BadgeCode",true);
        return mBadgeCodeColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "UserID" field.
    /// </summary>
    public DataColumn UserIDColumn {
      get {
        if (mUserIDColumn != null) return mUserIDColumn;
        mUserIDColumn = GetColumn("UserID",true);
        return mUserIDColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "Location" field.
    /// </summary>
    public DataColumn LocationColumn {
      get {
        if (mLocationColumn != null) return mLocationColumn;
        mLocationColumn = GetColumn("Location",true);
        return mLocationColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "BadgeTypeName" field.
    /// </summary>
    public DataColumn BadgeTypeNameColumn {
      get {
        if (mBadgeTypeNameColumn != null) return mBadgeTypeNameColumn;
        mBadgeTypeNameColumn = GetColumn("BadgeTypeName",true);
        return mBadgeTypeNameColumn;
      }
    }
    /// <summary>
    /// Gets the column which contains the data for the "BadgeTypeID" field.
    /// </summary>
    public DataColumn BadgeTypeIDColumn {
      get {
        if (mBadgeTypeIDColumn != null) return mBadgeTypeIDColumn;
        mBadgeTypeIDColumn = GetColumn("BadgeTypeID",true);
        return mBadgeTypeIDColumn;
      }
    }

    /// <summary>
    /// Creates the table mapping info.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "System";
      mappingInfo.SourceTableName = "UserBadgeCodes";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("UserBadgeCodesID", "UserBadgeCodesID");
      mappings.Add("RoleID", "RoleID");
      mappings.Add("RoleTypeID", "RoleTypeID");
      mappings.Add("RoleTypeName", "RoleTypeName");
      mappings.Add("BadgeCode", "BadgeCode");
      mappings.Add("UserID", "UserID");
      mappings.Add("Location", "Location");
      mappings.Add("BadgeTypeName", "BadgeTypeName");
      mappings.Add("BadgeTypeID", "BadgeTypeID");
      return mappingInfo;
    }

    /// <summary>
    /// Updates the table mapping info.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initialize column properties
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      UserBadgeCodesIDColumn.Caption = "UserBadgeCodesID";
      RoleIDColumn.Caption = "RoleID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
      RoleTypeNameColumn.Caption = "RoleTypeName";
      BadgeCodeColumn.Caption = "BadgeCode";
      UserIDColumn.Caption = "UserID";
      LocationColumn.Caption = "Location";
      BadgeTypeNameColumn.Caption = "BadgeTypeName";
      BadgeTypeIDColumn.Caption = "BadgeTypeID";
    }
  }
}
