/*
 * Provides the abstract base row for the user access rights view, with one typed, read-only
 * property per view column. Each value property first asks GetInterceptor for a value keyed by the
 * property name. If it gets none, it falls back to a private Impl method that reads the column
 * through GetColumnValue. Column objects come from the typed table, which is reached by casting
 * the row's Table. Static EntityColumn descriptors describe the same nine columns for building
 * queries.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Represents one row of data in the  <c>UserAccessRightsView</c> table.
  /// </summary>
  [Serializable]
  public abstract class UserAccessRightsViewDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Rows are created through a DataRowBuilder by the table's NewRowFromBuilder, which builds the
    /// concrete UserAccessRightsView subclass.
    /// </summary>
    protected UserAccessRightsViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// This property returns a strongly typed reference to the table containing this row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new UserAccessRightsViewDataTable TypedTable {
      get {
        // The cast throws InvalidCastException if the row belongs to a table of another type, and
        // every column property below depends on it.
        return (UserAccessRightsViewDataTable) base.Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Names the table class paired with this row type, the same class whose NewRowFromBuilder
      // creates UserAccessRightsView rows.
      return typeof(UserAccessRightsViewDataTable);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn UserAccessRightsViewIDColumn {
      get {
        // Resolved through the typed table on every call; the table keeps the column in a field
        // after the first lookup, so repeated reads stay cheap.
        return this.TypedTable.UserAccessRightsViewIDColumn;
      }
    }
    
    [DBDataType(typeof(Guid))]
    public virtual Guid UserAccessRightsViewID {
      get {
        Guid value;
        // The interceptor is keyed by this literal name. When it returns true its out value is
        // returned and the row is not read; otherwise the Impl method reads the column.
        if (this.GetInterceptor("UserAccessRightsViewID", GetUserAccessRightsViewIDImpl, out value)) {
          return value;
        }
        else {
          return GetUserAccessRightsViewIDImpl();
        }
      }
    }

    private Guid GetUserAccessRightsViewIDImpl() {
      // Casts the stored value straight to Guid, with false as the third argument, the same as
      // every column except ModuleName, RoleTypeKey and PrivilegeActionKey.
      return (Guid) this.GetColumnValue(this.UserAccessRightsViewIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn UserIDColumn {
      get {
        return this.TypedTable.UserIDColumn;
      }
    }
    
    [DBDataType(typeof(Guid))]
    public virtual Guid UserID {
      get {
        Guid value;
        if (this.GetInterceptor("UserID", GetUserIDImpl, out value)) {
          return value;
        }
        else {
          return GetUserIDImpl();
        }
      }
    }

    private Guid GetUserIDImpl() {
      return (Guid) this.GetColumnValue(this.UserIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModuleNameColumn {
      get {
        return this.TypedTable.ModuleNameColumn;
      }
    }
    
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string ModuleName {
      get {
        string value;
        if (this.GetInterceptor("ModuleName", GetModuleNameImpl, out value)) {
          return value;
        }
        else {
          return GetModuleNameImpl();
        }
      }
    }

    private string GetModuleNameImpl() {
      // One of the three reads that pass true as the third argument. These are the same three
      // columns declared with true as the fourth EntityColumn argument below.
      return (string) this.GetColumnValue(this.ModuleNameColumn, typeof(string), true);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleNameColumn {
      get {
        return this.TypedTable.RoleNameColumn;
      }
    }
    
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string RoleName {
      get {
        string value;
        // Same interceptor-then-column pattern as the other properties; the string returned is the
        // direct cast of GetColumnValue's result.
        if (this.GetInterceptor("RoleName", GetRoleNameImpl, out value)) {
          return value;
        }
        else {
          return GetRoleNameImpl();
        }
      }
    }

    private string GetRoleNameImpl() {
      return (string) this.GetColumnValue(this.RoleNameColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleTypeNameColumn {
      get {
        return this.TypedTable.RoleTypeNameColumn;
      }
    }
    
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string RoleTypeName {
      get {
        string value;
        if (this.GetInterceptor("RoleTypeName", GetRoleTypeNameImpl, out value)) {
          return value;
        }
        else {
          return GetRoleTypeNameImpl();
        }
      }
    }

    private string GetRoleTypeNameImpl() {
      return (string) this.GetColumnValue(this.RoleTypeNameColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleTypeKeyColumn {
      get {
        return this.TypedTable.RoleTypeKeyColumn;
      }
    }
    
    /// <summary>
    /// MaxTextLength limits RoleTypeKey to 2 characters, against 50 to 255 for the other text
    /// columns.
    /// </summary>
    [MaxTextLength(2)]
    [DBDataType(typeof(string))]
    public virtual string RoleTypeKey {
      get {
        string value;
        if (this.GetInterceptor("RoleTypeKey", GetRoleTypeKeyImpl, out value)) {
          return value;
        }
        else {
          return GetRoleTypeKeyImpl();
        }
      }
    }

    private string GetRoleTypeKeyImpl() {
      return (string) this.GetColumnValue(this.RoleTypeKeyColumn, typeof(string), true);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrivilegeNameColumn {
      get {
        return this.TypedTable.PrivilegeNameColumn;
      }
    }
    
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string PrivilegeName {
      get {
        string value;
        if (this.GetInterceptor("PrivilegeName", GetPrivilegeNameImpl, out value)) {
          return value;
        }
        else {
          return GetPrivilegeNameImpl();
        }
      }
    }

    private string GetPrivilegeNameImpl() {
      return (string) this.GetColumnValue(this.PrivilegeNameColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrivilegeActionNameColumn {
      get {
        return this.TypedTable.PrivilegeActionNameColumn;
      }
    }
    
    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string PrivilegeActionName {
      get {
        string value;
        // PrivilegeActionName allows up to 100 characters, while PrivilegeActionKey below allows
        // 255.
        if (this.GetInterceptor("PrivilegeActionName", GetPrivilegeActionNameImpl, out value)) {
          return value;
        }
        else {
          return GetPrivilegeActionNameImpl();
        }
      }
    }

    private string GetPrivilegeActionNameImpl() {
      return (string) this.GetColumnValue(this.PrivilegeActionNameColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrivilegeActionKeyColumn {
      get {
        return this.TypedTable.PrivilegeActionKeyColumn;
      }
    }
    
    [MaxTextLength(255)]
    [DBDataType(typeof(string))]
    public virtual string PrivilegeActionKey {
      get {
        string value;
        if (this.GetInterceptor("PrivilegeActionKey", GetPrivilegeActionKeyImpl, out value)) {
          return value;
        }
        else {
          return GetPrivilegeActionKeyImpl();
        }
      }
    }

    private string GetPrivilegeActionKeyImpl() {
      return (string) this.GetColumnValue(this.PrivilegeActionKeyColumn, typeof(string), true);
    }

    /// <summary>
    /// The descriptors are bound to the concrete UserAccessRightsView type. UserAccessRightsViewID
    /// is the only one with the fifth flag true and ReadWrite access; the other eight are ReadOnly.
    /// </summary>
    public static readonly EntityColumn UserAccessRightsViewIDEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "UserAccessRightsViewID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "UserID", typeof(Guid), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// The fourth argument is true exactly for ModuleName, RoleTypeKey and PrivilegeActionKey,
    /// matching the true passed to GetColumnValue for those columns.
    /// </summary>
    public static readonly EntityColumn ModuleNameEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "ModuleName", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "RoleName", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn RoleTypeNameEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "RoleTypeName", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn RoleTypeKeyEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "RoleTypeKey", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn PrivilegeNameEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "PrivilegeName", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn PrivilegeActionNameEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "PrivilegeActionName", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn PrivilegeActionKeyEntityColumn = new EntityColumn(typeof(UserAccessRightsView), "PrivilegeActionKey", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);
  } // End Class
} // End Namespace
