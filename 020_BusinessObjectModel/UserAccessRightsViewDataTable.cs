/*
 * Provides the typed table behind UserAccessRightsView rows, mapped to the UserAccessRightsView
 * source under owner System on the default data source. Column accessors fetch each DataColumn by
 * name from the base table on first use and keep it in a field, so the row class can ask for
 * columns repeatedly. The mapping pairs each of the nine columns with a source column of the same
 * name. InitColumnProperties sets the captions after base initialization.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using System.Security.Permissions;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class UserAccessRightsViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Caches for the column accessors below; each stays null until its accessor first runs.
    /// </summary>
    private DataColumn mUserAccessRightsViewIDColumn;
    private DataColumn mUserIDColumn;
    private DataColumn mModuleNameColumn;
    private DataColumn mRoleNameColumn;
    private DataColumn mRoleTypeNameColumn;
    private DataColumn mRoleTypeKeyColumn;
    private DataColumn mPrivilegeNameColumn;
    private DataColumn mPrivilegeActionNameColumn;
    private DataColumn mPrivilegeActionKeyColumn;

    public UserAccessRightsViewDataTable() {}

    /// <summary>
    /// Serialization constructor; it hands the stored state to the base table.
    /// </summary>
    protected UserAccessRightsViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Each new row is the concrete UserAccessRightsView, whose abstract base reaches back to
      // this table through TypedTable.
      return new UserAccessRightsView(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(UserAccessRightsView);
    }

    public override string DataSourceKeyName {
      get {
        // Every instance reports the data source key "default".
        return "default";
      }
    }

    public DataColumn UserAccessRightsViewIDColumn {
      get {
        // Once a column is cached, later calls skip GetColumn. A null result would not be kept, so
        // it would be looked up again on the next call.
        if (this.mUserAccessRightsViewIDColumn != null) {
          return this.mUserAccessRightsViewIDColumn;
        }
        this.mUserAccessRightsViewIDColumn = base.GetColumn("UserAccessRightsViewID", true);
        return this.mUserAccessRightsViewIDColumn;
      }
    }

    public DataColumn UserIDColumn {
      get {
        if (this.mUserIDColumn != null) {
          return this.mUserIDColumn;
        }
        this.mUserIDColumn = base.GetColumn("UserID", true);
        return this.mUserIDColumn;
      }
    }

    public DataColumn ModuleNameColumn {
      get {
        if (this.mModuleNameColumn != null) {
          return this.mModuleNameColumn;
        }
        this.mModuleNameColumn = base.GetColumn("ModuleName", true);
        return this.mModuleNameColumn;
      }
    }

    public DataColumn RoleNameColumn {
      get {
        if (this.mRoleNameColumn != null) {
          return this.mRoleNameColumn;
        }
        this.mRoleNameColumn = base.GetColumn("RoleName", true);
        return this.mRoleNameColumn;
      }
    }

    public DataColumn RoleTypeNameColumn {
      get {
        if (this.mRoleTypeNameColumn != null) {
          return this.mRoleTypeNameColumn;
        }
        this.mRoleTypeNameColumn = base.GetColumn("RoleTypeName", true);
        return this.mRoleTypeNameColumn;
      }
    }

    public DataColumn RoleTypeKeyColumn {
      get {
        if (this.mRoleTypeKeyColumn != null) {
          return this.mRoleTypeKeyColumn;
        }
        this.mRoleTypeKeyColumn = base.GetColumn("RoleTypeKey", true);
        return this.mRoleTypeKeyColumn;
      }
    }

    public DataColumn PrivilegeNameColumn {
      get {
        if (this.mPrivilegeNameColumn != null) {
          return this.mPrivilegeNameColumn;
        }
        this.mPrivilegeNameColumn = base.GetColumn("PrivilegeName", true);
        return this.mPrivilegeNameColumn;
      }
    }

    public DataColumn PrivilegeActionNameColumn {
      get {
        if (this.mPrivilegeActionNameColumn != null) {
          return this.mPrivilegeActionNameColumn;
        }
        this.mPrivilegeActionNameColumn = base.GetColumn("PrivilegeActionName", true);
        return this.mPrivilegeActionNameColumn;
      }
    }

    public DataColumn PrivilegeActionKeyColumn {
      get {
        if (this.mPrivilegeActionKeyColumn != null) {
          return this.mPrivilegeActionKeyColumn;
        }
        this.mPrivilegeActionKeyColumn = base.GetColumn("PrivilegeActionKey", true);
        return this.mPrivilegeActionKeyColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "UserAccessRightsView";
      // ConcurrencyColumnName is left empty, so no column is named for concurrency, and * is
      // passed as the source column list.
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection map = info.TableMapping.ColumnMappings;
      // Clears any mappings the new mapping object already holds, so only the nine same-name pairs
      // below remain.
      map.Clear();
      map.Add("UserAccessRightsViewID", "UserAccessRightsViewID");
      map.Add("UserID", "UserID");
      map.Add("ModuleName", "ModuleName");
      map.Add("RoleName", "RoleName");
      map.Add("RoleTypeName", "RoleTypeName");
      map.Add("RoleTypeKey", "RoleTypeKey");
      map.Add("PrivilegeName", "PrivilegeName");
      map.Add("PrivilegeActionName", "PrivilegeActionName");
      map.Add("PrivilegeActionKey", "PrivilegeActionKey");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base initialization runs first. Each caption assignment then goes through a lazy accessor,
      // so these lines also fill the cached column fields.
      base.InitColumnProperties();
      this.UserAccessRightsViewIDColumn.Caption = "UserAccessRightsViewID";
      this.UserIDColumn.Caption = "UserID";
      this.ModuleNameColumn.Caption = "ModuleName";
      this.RoleNameColumn.Caption = "RoleName";
      this.RoleTypeNameColumn.Caption = "RoleTypeName";
      this.RoleTypeKeyColumn.Caption = "RoleTypeKey";
      this.PrivilegeNameColumn.Caption = "PrivilegeName";
      this.PrivilegeActionNameColumn.Caption = "PrivilegeActionName";
      this.PrivilegeActionKeyColumn.Caption = "PrivilegeActionKey";
    }
  } // End Class
} // End Namespace
