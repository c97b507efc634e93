/*
 * Declares the abstract row base for CustomsWarehouseRole entities, built on RoleBase, and
 * restricts queries to roles whose RoleType key is 'CW' through the SQL condition returned by
 * SqlWhereClause. It exposes three read-only child lists (AccessRights, Settings and
 * RoleMemberships), a RoleType parent relation, and one property per table column, from the
 * read-only CustomsWarehouseRoleID key to the audit fields and RowVersion. Every property first
 * calls GetInterceptor or SetInterceptor with an anonymous delegate wrapping its private Impl
 * method, and runs the Impl itself only when the interceptor did not handle the call. The static
 * EntityColumn fields at the end describe the same twelve columns.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlClient;
  using System.Data.SqlTypes;
  using System.Xml.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Rdb;

  // Entity(non-compositeKey) DataRow superclass CustomsWarehouseRoleDataRow.
  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
  [SerializableAttribute()]
  public abstract class CustomsWarehouseRoleDataRow : RoleBase, IRdbEntity {

    /// <summary>
    /// Only forwards the DataRowBuilder to RoleBase.
    /// </summary>
    protected CustomsWarehouseRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region Entity Table
    /// <summary>
    /// The new modifier hides the TypedTable member inherited from RoleBase and returns the table
    /// cast to CustomsWarehouseRoleDataTable. Code that holds the row typed as RoleBase still
    /// reaches the base member instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    new public CustomsWarehouseRoleDataTable TypedTable {
      get { return (CustomsWarehouseRoleDataTable)Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(CustomsWarehouseRoleDataTable);
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    virtual public string SqlWhereClause {
      // The condition keeps only rows whose RoleTypeID is among the System.RoleType rows with
      // RoleTypeKey 'CW', and it begins with a space. Changing the key string changes which roles
      // the condition matches.
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'CW')))"; }
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    virtual public bool ForceSqlDistinct { 
      // Virtual with a false default, so a subclass may override it.
      get { return false; } 
    }
    #endregion // Entity Table

    #region Managed Relations
    /// <summary>
    /// Child relation CustomsWarehouseRole_AccessRight, returned as a read-only list.
    /// </summary>
    [RelationProperty("CustomsWarehouseRole_AccessRight", QueryDirection.ChildQuery)]
    virtual public ReadOnlyEntityList<AccessRight> AccessRights {
      get {
        ReadOnlyEntityList<AccessRight> accessRights;
        // The Impl is wrapped in an anonymous delegate rather than a PropertyGetterCore, and the
        // type argument is inferred from the out variable. A true result returns the interceptor's
        // value.
        if (GetInterceptor("AccessRights", delegate {return GetAccessRightsImpl(); }, out accessRights)) {
          return accessRights;        
        }
        return GetAccessRightsImpl();
      }
    }

    private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      return GetManagedChildren<AccessRight>(EntityRelations.CustomsWarehouseRole_AccessRight);
    }

    [RelationProperty("CustomsWarehouseRole_CustomsWarehouseRoleSetting", QueryDirection.ChildQuery)]
    virtual public ReadOnlyEntityList<CustomsWarehouseRoleSetting> Settings {
      get {
        ReadOnlyEntityList<CustomsWarehouseRoleSetting> settings;
        if (GetInterceptor("Settings", delegate {return GetSettingsImpl(); }, out settings)) {
          return settings;        
        }
        return GetSettingsImpl();
      }
    }

    private ReadOnlyEntityList<CustomsWarehouseRoleSetting> GetSettingsImpl() {
      // Loads the managed CustomsWarehouseRoleSetting children of this role.
      return GetManagedChildren<CustomsWarehouseRoleSetting>(EntityRelations.CustomsWarehouseRole_CustomsWarehouseRoleSetting);
    }

    [RelationProperty("CustomsWarehouseRole_RoleMembership", QueryDirection.ChildQuery)]
    virtual public ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> roleMemberships;
        if (GetInterceptor("RoleMemberships", delegate {return GetRoleMembershipsImpl(); }, out roleMemberships)) {
          return roleMemberships;        
        }
        return GetRoleMembershipsImpl();
      }
    }

    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      // Loads the managed RoleMembership children through the CustomsWarehouseRole_RoleMembership
      // relation.
      return GetManagedChildren<RoleMembership>(EntityRelations.CustomsWarehouseRole_RoleMembership);
    }
    #endregion // Managed Relations

    #region Parent Relations
    /// <summary>
    /// Parent relation to RoleType, read and written through RoleTypeIDColumn.
    /// </summary>
    [RelationProperty("RoleType_CustomsWarehouseRole", QueryDirection.ParentQuery)]
    virtual public CYRETIX.Sequoia.BusinessObjectModel.RoleType RoleType{
      get {
        RoleType roleType;
        if (GetInterceptor("RoleType", delegate {return GetRoleTypeImpl(); }, out roleType)) {
          return roleType;
        }
        return GetRoleTypeImpl();
      }
      set {
        
        // The anonymous delegate captures value, so the interceptor receives both the new value
        // and a callback that writes it. SetRoleTypeImpl runs here only when SetInterceptor
        // returns false.
        if (!SetInterceptor("RoleType", value, delegate {SetRoleTypeImpl(value);})) {
          SetRoleTypeImpl(value);
        }
      }
    }

    private RoleType GetRoleTypeImpl() {
      // Always resolves the parent with PersistenceManager.DefaultQueryStrategy.
      return GetParent<RoleType>(EntityRelations.RoleType_CustomsWarehouseRole, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRoleTypeImpl(CYRETIX.Sequoia.BusinessObjectModel.RoleType value){
      // Null sets RoleTypeIDColumn to null, which the nullable RoleTypeID property can represent.
      // Otherwise the parent and its RoleTypeIDColumn go to SetColumnValue.
      if (value == null) {
        SetNull(RoleTypeIDColumn);       
      } else {
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);       
      }
      // Raised after either branch, under the relation name 'RoleType'.
      OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }

    #endregion // Parent Relations


    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn CustomsWarehouseRoleIDColumn {
      get { return TypedTable.CustomsWarehouseRoleIDColumn; }
    }

    /// <summary>
    /// The key has no setter, so it cannot be changed through this property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    virtual public Guid CustomsWarehouseRoleID {
      get {
        Guid customsWarehouseRoleID;
        if (GetInterceptor<Guid>("CustomsWarehouseRoleID", delegate {return GetCustomsWarehouseRoleIDImpl(); }, out customsWarehouseRoleID)) {
          return customsWarehouseRoleID; 
        }
        return GetCustomsWarehouseRoleIDImpl();       
      }
    }

    private Guid GetCustomsWarehouseRoleIDImpl() {
      // Non-nullable unbox with the false flag, matching the false fourth argument in its
      // EntityColumn.
      return (Guid)GetColumnValue(CustomsWarehouseRoleIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn RoleTypeIDColumn {
      get { return TypedTable.RoleTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    virtual public Guid? RoleTypeID {
      get {
        Guid? roleTypeID;
        if (GetInterceptor<Guid?>("RoleTypeID", delegate {return GetRoleTypeIDImpl(); }, out roleTypeID)) {
          return roleTypeID;
        }
        return GetRoleTypeIDImpl();
      }
      set {
        
        if (!SetInterceptor<Guid?>("RoleTypeID", value, delegate {SetRoleTypeIDImpl(value);})) {
          SetRoleTypeIDImpl(value);
        }
      }
    }

    private Guid? GetRoleTypeIDImpl() {
      // Requests typeof(Guid) with the true flag and casts the result to Guid?, so a null return
      // yields a null RoleTypeID. The true flag matches RoleTypeIDEntityColumn's fourth argument.
      return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
    }

    private void SetRoleTypeIDImpl(Guid? value) {
      // Passes the Guid? through to SetColumnValue. Unlike SetRoleTypeImpl, it does not call
      // SetNull for null and raises no PropertyChanged for RoleType.
      SetColumnValue(RoleTypeIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn OrganisationIDColumn {
      get { return TypedTable.OrganisationIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    virtual public Guid OrganisationID {
      get {
        Guid organisationID;
        if (GetInterceptor<Guid>("OrganisationID", delegate {return GetOrganisationIDImpl(); }, out organisationID)) {
          return organisationID; 
        }
        return GetOrganisationIDImpl();       
      }
      set {
        
        if (!SetInterceptor<Guid>("OrganisationID", value, delegate {SetOrganisationIDImpl(value);})) {
          SetOrganisationIDImpl(value);
        }
      }
    }

    private Guid GetOrganisationIDImpl() {
      // Unboxes with the false flag to a non-nullable Guid.
      return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
    }

    private void SetOrganisationIDImpl(Guid value) {
      SetColumnValue(OrganisationIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn RoleNameColumn {
      get { return TypedTable.RoleNameColumn; }
    }

    /// <summary>
    /// RoleName is limited to 50 characters by attribute. The setter does no length check of its
    /// own.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(50)]
    virtual public string RoleName {
      get {
        string roleName;
        if (GetInterceptor<string>("RoleName", delegate {return GetRoleNameImpl(); }, out roleName)) {
          return roleName; 
        }
        return GetRoleNameImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("RoleName", value, delegate {SetRoleNameImpl(value);})) {
          SetRoleNameImpl(value);
        }
      }
    }

    private string GetRoleNameImpl() {
      // Passes false, matching RoleNameEntityColumn's fourth argument.
      return (string)GetColumnValue(RoleNameColumn, typeof(string), false);
    }

    private void SetRoleNameImpl(string value) {
      SetColumnValue(RoleNameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn PrintClientNameColumn {
      get { return TypedTable.PrintClientNameColumn; }
    }

    /// <summary>
    /// Same width as RoleName, but its getter passes true, in line with
    /// PrintClientNameEntityColumn.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(50)]
    virtual public string PrintClientName {
      get {
        string printClientName;
        if (GetInterceptor<string>("PrintClientName", delegate {return GetPrintClientNameImpl(); }, out printClientName)) {
          return printClientName; 
        }
        return GetPrintClientNameImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("PrintClientName", value, delegate {SetPrintClientNameImpl(value);})) {
          SetPrintClientNameImpl(value);
        }
      }
    }

    private string GetPrintClientNameImpl() {
      // The true flag matches the true fourth argument of PrintClientNameEntityColumn. A null
      // return stays null after the string cast.
      return (string)GetColumnValue(PrintClientNameColumn, typeof(string), true);
    }

    private void SetPrintClientNameImpl(string value) {
      SetColumnValue(PrintClientNameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Description allows 300 characters by attribute, wider than RoleName and PrintClientName.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(300)]
    virtual public string Description {
      get {
        string description;
        if (GetInterceptor<string>("Description", delegate {return GetDescriptionImpl(); }, out description)) {
          return description; 
        }
        return GetDescriptionImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("Description", value, delegate {SetDescriptionImpl(value);})) {
          SetDescriptionImpl(value);
        }
      }
    }

    private string GetDescriptionImpl() {
      // Passes true, like the other string columns whose EntityColumn has a true fourth argument.
      return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
    }

    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn RoleSettingsColumn {
      get { return TypedTable.RoleSettingsColumn; }
    }

    /// <summary>
    /// RoleSettings is plain text to this class, with a far larger MaxTextLength than the other
    /// string columns. It is stored and returned as given, with no parsing here.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(1073741823)]
    virtual public string RoleSettings {
      get {
        string roleSettings;
        if (GetInterceptor<string>("RoleSettings", delegate {return GetRoleSettingsImpl(); }, out roleSettings)) {
          return roleSettings; 
        }
        return GetRoleSettingsImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("RoleSettings", value, delegate {SetRoleSettingsImpl(value);})) {
          SetRoleSettingsImpl(value);
        }
      }
    }

    private string GetRoleSettingsImpl() {
      // Passes true, matching RoleSettingsEntityColumn's fourth argument.
      return (string)GetColumnValue(RoleSettingsColumn, typeof(string), true);
    }

    private void SetRoleSettingsImpl(string value) {
      SetColumnValue(RoleSettingsColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// Nothing in this class fills the audit columns; CreatedOn, CreatedBy, ModifiedOn and
    /// ModifiedBy are each a plain column read and write.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    virtual public DateTime CreatedOn {
      get {
        DateTime createdOn;
        if (GetInterceptor<DateTime>("CreatedOn", delegate {return GetCreatedOnImpl(); }, out createdOn)) {
          return createdOn; 
        }
        return GetCreatedOnImpl();       
      }
      set {
        
        if (!SetInterceptor<DateTime>("CreatedOn", value, delegate {SetCreatedOnImpl(value);})) {
          SetCreatedOnImpl(value);
        }
      }
    }

    private DateTime GetCreatedOnImpl() {
      // Casts to a non-nullable DateTime with the false flag.
      return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// CreatedBy allows 85 characters, as ModifiedBy does, and its getter passes false.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(85)]
    virtual public string CreatedBy {
      get {
        string createdBy;
        if (GetInterceptor<string>("CreatedBy", delegate {return GetCreatedByImpl(); }, out createdBy)) {
          return createdBy; 
        }
        return GetCreatedByImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("CreatedBy", value, delegate {SetCreatedByImpl(value);})) {
          SetCreatedByImpl(value);
        }
      }
    }

    private string GetCreatedByImpl() {
      return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
    }

    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    [DBDataType(typeof(DateTime))]
    virtual public DateTime ModifiedOn {
      get {
        DateTime modifiedOn;
        if (GetInterceptor<DateTime>("ModifiedOn", delegate {return GetModifiedOnImpl(); }, out modifiedOn)) {
          return modifiedOn; 
        }
        return GetModifiedOnImpl();       
      }
      set {
        
        if (!SetInterceptor<DateTime>("ModifiedOn", value, delegate {SetModifiedOnImpl(value);})) {
          SetModifiedOnImpl(value);
        }
      }
    }

    private DateTime GetModifiedOnImpl() {
      // Same non-nullable DateTime read as CreatedOn.
      return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
    }

    private void SetModifiedOnImpl(DateTime value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn ModifiedByColumn {
      get { return TypedTable.ModifiedByColumn; }
    }

    [DBDataType(typeof(string))]
    [MaxTextLength(85)]
    virtual public string ModifiedBy {
      get {
        string modifiedBy;
        if (GetInterceptor<string>("ModifiedBy", delegate {return GetModifiedByImpl(); }, out modifiedBy)) {
          return modifiedBy; 
        }
        return GetModifiedByImpl();             
      }
      set {
        
        if (!SetInterceptor<string>("ModifiedBy", value, delegate {SetModifiedByImpl(value);})) {
          SetModifiedByImpl(value);
        }
      }
    }

    private string GetModifiedByImpl() {
      return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
    }

    private void SetModifiedByImpl(string value) {
      SetColumnValue(ModifiedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    virtual public DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// RowVersion is an ordinary settable Int32 column. This class never increments it itself.
    /// </summary>
    [DBDataType(typeof(Int32))]
    virtual public Int32 RowVersion {
      get {
        Int32 rowVersion;
        if (GetInterceptor<Int32>("RowVersion", delegate {return GetRowVersionImpl(); }, out rowVersion)) {
          return rowVersion; 
        }
        return GetRowVersionImpl();       
      }
      set {
        
        if (!SetInterceptor<Int32>("RowVersion", value, delegate {SetRowVersionImpl(value);})) {
          SetRowVersionImpl(value);
        }
      }
    }

    private Int32 GetRowVersionImpl() {
      // Unboxes to Int32 with the false flag.
      return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }

    /// <summary>
    /// EntityColumn instances for each field on CustomsWarehouseRole Entity.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CustomsWarehouseRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "CustomsWarehouseRoleID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    /// <summary>
    /// RoleTypeID, PrintClientName, Description and RoleSettings carry true as the fourth argument,
    /// the same four columns whose getters pass true to GetColumnValue. The ID column is the only
    /// one with true as the fifth argument. Every column is declared
    /// DataSourceAccessType.ReadWrite, including the key.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "RoleTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "OrganisationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn RoleNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "RoleName", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "PrintClientName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "Description", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "RoleSettings", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "CreatedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "CreatedBy", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "ModifiedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "ModifiedBy", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole), "RowVersion", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

  }

}
