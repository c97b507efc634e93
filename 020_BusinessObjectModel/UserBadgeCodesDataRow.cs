using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Base class for UserBadgeCodes Entities.
  /// </summary>
  /// <remarks>
  /// The UserBadgeCodesDataRow class provides generated access to the columns of the UserBadgeCodes data table as well as parent/child collections of EntityPropertyManagers.
  /// </remarks>
  /// <seealso cref="UserBadgeCodes"/>
  /// <seealso cref="UserBadgeCodesDataTable"/>
  /// <seealso cref="FensaFen.Persistence.Rdb.IRdbEntity"/>
  /// <seealso cref="FensaFen.Persistence.Rdb.IRdbTable"/>
  [Serializable]
  public abstract class UserBadgeCodesDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Initializes a new UserBadgeCodesDataRow instance.
    /// </summary>
    protected UserBadgeCodesDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Gets the typed table for the UserBadgeCodes Entity.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public UserBadgeCodesDataTable TypedTable {
      get { return (UserBadgeCodesDataTable)this.Table; }
    }

    /// <summary>
    /// Gets the Type instance for the associated DataperObjectTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(UserBadgeCodesDataTable); }

    /// <summary>
    /// Gets a string that defines additional sql filtering to be applied when selecting, updating and deleting the current entity.
    /// </summary>
    /// <returns>
    /// A SQL where clause fragment.
    /// </returns>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a value which determines whether a select distinct statement is forced when querying.
    /// </summary>
    /// <returns>
    /// True if select distinct should be forced.
    /// </returns>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    /// <summary>
    /// Gets the column that contains the data for the UserBadgeCodesID property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn UserBadgeCodesIDColumn {
      get { return TypedTable.UserBadgeCodesIDColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the UserBadgeCodesID property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(System.Guid))
    ]
    public virtual System.Guid UserBadgeCodesID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("UserBadgeCodesID", new Entity.PropertyGetterCore<System.Guid>(GetUserBadgeCodesIDImpl), out result)) return result;
        return GetUserBadgeCodesIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("UserBadgeCodesID", value, new Entity.PropertySetterCore<System.Guid>(SetUserBadgeCodesIDImpl))) SetUserBadgeCodesIDImpl(value);
      }
    }
    private System.Guid GetUserBadgeCodesIDImpl() {
      return (System.Guid)GetColumnValue(this.UserBadgeCodesIDColumn, typeof(System.Guid), false);
    }

    private void SetUserBadgeCodesIDImpl(System.Guid value) {
      this.SetColumnValue(this.UserBadgeCodesIDColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the RoleID property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn RoleIDColumn {
      get { return TypedTable.RoleIDColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the RoleID property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(System.Guid))
    ]
    public virtual System.Guid RoleID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("RoleID", new Entity.PropertyGetterCore<System.Guid>(GetRoleIDImpl), out result)) return result;
        return GetRoleIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("RoleID", value, new Entity.PropertySetterCore<System.Guid>(SetRoleIDImpl))) SetRoleIDImpl(value);
      }
    }
    private System.Guid GetRoleIDImpl() {
      return (System.Guid)GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false);
    }

    private void SetRoleIDImpl(System.Guid value) {
      this.SetColumnValue(this.RoleIDColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the RoleTypeID property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn RoleTypeIDColumn {
      get { return TypedTable.RoleTypeIDColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the RoleTypeID property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(System.Guid))
    ]
    public virtual System.Guid RoleTypeID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("RoleTypeID", new Entity.PropertyGetterCore<System.Guid>(GetRoleTypeIDImpl), out result)) return result;
        return GetRoleTypeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("RoleTypeID", value, new Entity.PropertySetterCore<System.Guid>(SetRoleTypeIDImpl))) SetRoleTypeIDImpl(value);
      }
    }
    private System.Guid GetRoleTypeIDImpl() {
      return (System.Guid)GetColumnValue(this.RoleTypeIDColumn, typeof(System.Guid), false);
    }

    private void SetRoleTypeIDImpl(System.Guid value) {
      this.SetColumnValue(this.RoleTypeIDColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the RoleTypeName property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn RoleTypeNameColumn {
      get { return TypedTable.RoleTypeNameColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the RoleTypeName property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(string)),
    MaxTextLength(50)
    ]
    public virtual string RoleTypeName {
      get {
        string result;
        if (GetInterceptor<string>("RoleTypeName", new Entity.PropertyGetterCore<string>(GetRoleTypeNameImpl), out result)) return result;
        return GetRoleTypeNameImpl();
      }
      set {
        if (!SetInterceptor<string>("RoleTypeName", value, new Entity.PropertySetterCore<string>(SetRoleTypeNameImpl))) SetRoleTypeNameImpl(value);
      }
    }
    private string GetRoleTypeNameImpl() {
      return (string)GetColumnValue(this.RoleTypeNameColumn, typeof(string), false);
    }

    private void SetRoleTypeNameImpl(string value) {
      this.SetColumnValue(this.RoleTypeNameColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the BadgeCode property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn BadgeCodeColumn {
      get { return TypedTable.BadgeCodeColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the BadgeCode property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(string)),
    MaxTextLength(3)
    ]
    public virtual string BadgeCode {
      get {
        string result;
        if (GetInterceptor<string>("BadgeCode", new Entity.PropertyGetterCore<string>(GetBadgeCodeImpl), out result)) return result;
        return GetBadgeCodeImpl();
      }
      set {
        if (!SetInterceptor<string>("BadgeCode", value, new Entity.PropertySetterCore<string>(SetBadgeCodeImpl))) SetBadgeCodeImpl(value);
      }
    }
    private string GetBadgeCodeImpl() {
      return (string)GetColumnValue(this.BadgeCodeColumn, typeof(string), false);
    }

    private void SetBadgeCodeImpl(string value) {
      this.SetColumnValue(this.BadgeCodeColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the UserID property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn UserIDColumn {
      get { return TypedTable.UserIDColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the UserID property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(System.Guid))
    ]
    public virtual System.Guid UserID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("UserID", new Entity.PropertyGetterCore<System.Guid>(GetUserIDImpl), out result)) return result;
        return GetUserIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("UserID", value, new Entity.PropertySetterCore<System.Guid>(SetUserIDImpl))) SetUserIDImpl(value);
      }
    }
    private System.Guid GetUserIDImpl() {
      return (System.Guid)GetColumnValue(this.UserIDColumn, typeof(System.Guid), false);
    }

    private void SetUserIDImpl(System.Guid value) {
      this.SetColumnValue(this.UserIDColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the Location property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn LocationColumn {
      get { return TypedTable.LocationColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the Location property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(string)),
    MaxTextLength(5)
    ]
    public virtual string Location {
      get {
        string result;
        if (GetInterceptor<string>("Location", new Entity.PropertyGetterCore<string>(GetLocationImpl), out result)) return result;
        return GetLocationImpl();
      }
      set {
        if (!SetInterceptor<string>("Location", value, new Entity.PropertySetterCore<string>(SetLocationImpl))) SetLocationImpl(value);
      }
    }
    private string GetLocationImpl() {
      return (string)GetColumnValue(this.LocationColumn, typeof(string), false);
    }

    private void SetLocationImpl(string value) {
      this.SetColumnValue(this.LocationColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the BadgeTypeName property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn BadgeTypeNameColumn {
      get { return TypedTable.BadgeTypeNameColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the BadgeTypeName property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(string)),
    MaxTextLength(16)
    ]
    public virtual string BadgeTypeName {
      get {
        string result;
        if (GetInterceptor<string>("BadgeTypeName", new Entity.PropertyGetterCore<string>(GetBadgeTypeNameImpl), out result)) return result;
        return GetBadgeTypeNameImpl();
      }
      set {
        if (!SetInterceptor<string>("BadgeTypeName", value, new Entity.PropertySetterCore<string>(SetBadgeTypeNameImpl))) SetBadgeTypeNameImpl(value);
      }
    }
    private string GetBadgeTypeNameImpl() {
      return (string)GetColumnValue(this.BadgeTypeNameColumn, typeof(string), false);
    }

    private void SetBadgeTypeNameImpl(string value) {
      this.SetColumnValue(this.BadgeTypeNameColumn, value);
    }
    /// <summary>
    /// Gets the column that contains the data for the BadgeTypeID property.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn BadgeTypeIDColumn {
      get { return TypedTable.BadgeTypeIDColumn; }
    }
    /// <summary>
    /// Gets or sets the value of the BadgeTypeID property.  
    /// </summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(System.Guid))
    ]
    public virtual System.Guid BadgeTypeID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("BadgeTypeID", new Entity.PropertyGetterCore<System.Guid>(GetBadgeTypeIDImpl), out result)) return result;
        return GetBadgeTypeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("BadgeTypeID", value, new Entity.PropertySetterCore<System.Guid>(SetBadgeTypeIDImpl))) SetBadgeTypeIDImpl(value);
      }
    }
    private System.Guid GetBadgeTypeIDImpl() {
      return (System.Guid)GetColumnValue(this.BadgeTypeIDColumn, typeof(System.Guid), false);
    }

    private void SetBadgeTypeIDImpl(System.Guid value) {
      this.SetColumnValue(this.BadgeTypeIDColumn, value);
    }

    public static readonly EntityColumn UserBadgeCodesIDEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "UserBadgeCodesID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "RoleTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleTypeNameEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "RoleTypeName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeCodeEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "BadgeCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "UserID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "Location", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeTypeNameEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "BadgeTypeName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(typeof(UserBadgeCodes), "BadgeTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
