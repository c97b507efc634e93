 using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;




namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Represents metadata for the <b>ExportAirRole</b> entity.
  /// </summary>
  [Serializable()]
  public abstract class ExportAirRoleDataRow : RoleBase, IRdbEntity {

    /// <summary>
    /// Creates a new <see cref="ExportAirRoleDataRow" /> instance.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected ExportAirRoleDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #region Generated Helpers

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ExportAirRoleDataTable TypedTable {
      get { return (ExportAirRoleDataTable)this.Table; }
    }
  
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new System.Type GetTableType() {
      return typeof(ExportAirRoleDataTable);
    }

    #endregion
    #region Overrideable methods

    /// <summary> 
    /// Gets the SQL where clause for the RoleSince strategy.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'EA')))"; }
    }
  
    /// <summary> 
    /// Gets the ForceSqlDistinct status for the RoleSince strategy.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
  
    #endregion
    #region Generated Relations

    /// <summary>
    /// Manages the ReadOnlyEntityList of AccessRights entities objects related to this instance in a One to Many relationship.
    /// </summary>
    [RelationProperty("ExportAirRole_AccessRights", QueryDirection.ChildQuery )]    
    public virtual ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> AccessRightses {
      get {
        ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> relVar;
        if (GetInterceptor("AccessRightses", (PropertyGetterCore<ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights>>)GetAccessRightsesImpl, out relVar)) {
          return relVar;
        }
        return GetAccessRightsesImpl();
      }
    }

    /// <summary>
    /// Worker for the AccessRightses property getter
    /// </summary>
    private ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> GetAccessRightsesImpl() {
      return GetManagedChildren<CYRETIX.Sequoia.SecurityObjectModel.AccessRights>(EntityRelations.ExportAirRole_AccessRights);
    }

    /// <summary>
    /// Manages the ExportAirRoleSetting object related to this instance in a One to One relationship.
    /// </summary>
    [RelationProperty("ExportAirRole_ExportAirRoleSetting", QueryDirection.ChildQuery )]
    public virtual ExportAirRoleSetting Settings {
      get {
        ExportAirRoleSetting relVar;
        if (GetInterceptor("Settings", (PropertyGetterCore<ExportAirRoleSetting>)GetSettingsImpl, out relVar)) {
          return relVar;
        }
        return GetSettingsImpl();
      }
      set {
        if (!SetInterceptor("Settings", value, (PropertySetterCore<ExportAirRoleSetting>)SetSettingsImpl)) {
          SetSettingsImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the Settings property getter
    /// </summary>
    private ExportAirRoleSetting GetSettingsImpl() {
      return GetChild<ExportAirRoleSetting>(EntityRelations.ExportAirRole_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Worker for the Settings property setter
    /// </summary>
    private void SetSettingsImpl(ExportAirRoleSetting value) {
      if (value == null) {
        this.SetNull(this.RoleIDColumn);
      }
      else {
        SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
    }

    /// <summary>
    /// Manages the ReadOnlyEntityList of RoleMembership entities objects related to this instance in a One to Many relationship.
    /// </summary>
    [RelationProperty("ExportAirRole_RoleMembership", QueryDirection.ChildQuery )]    
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> relVar;
        if (GetInterceptor("RoleMemberships", (PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>)GetRoleMembershipsImpl, out relVar)) {
          return relVar;
        }
        return GetRoleMembershipsImpl();
      }
    }

    /// <summary>
    /// Worker for the RoleMemberships property getter
    /// </summary>
    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      return GetManagedChildren<RoleMembership>(EntityRelations.ExportAirRole_RoleMembership);
    }

    /// <summary>
    /// Manages the Organisation object related to this instance in a Many to One relationship.
    /// </summary>
    [RelationProperty("Organisation_ExportAirRole", QueryDirection.ParentQuery )]
    public virtual Organisation Organisation {
      get {
        Organisation relVar;
        if (GetInterceptor("Organisation", (PropertyGetterCore<Organisation>)GetOrganisationImpl, out relVar)) {
          return relVar;
        }
        return GetOrganisationImpl();
      }
      set {
        if (!SetInterceptor("Organisation", value, (PropertySetterCore<Organisation>)SetOrganisationImpl)) {
          SetOrganisationImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the Organisation property getter
    /// </summary>
    private Organisation GetOrganisationImpl() {
      return GetParent<Organisation>(EntityRelations.Organisation_ExportAirRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Worker for the Organisation property setter
    /// </summary>
    private void SetOrganisationImpl(Organisation value) {
      if (value == null) {
        this.SetNull(this.OrganisationIDColumn);
      }
      else {
        SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
    }

    /// <summary>
    /// Manages the RoleType object related to this instance in a Many to One relationship.
    /// </summary>
    [RelationProperty("RoleType_ExportAirRole", QueryDirection.ParentQuery )]
    public virtual RoleType RoleType {
      get {
        RoleType relVar;
        if (GetInterceptor("RoleType", (PropertyGetterCore<RoleType>)GetRoleTypeImpl, out relVar)) {
          return relVar;
        }
        return GetRoleTypeImpl();
      }
      set {
        if (!SetInterceptor("RoleType", value, (PropertySetterCore<RoleType>)SetRoleTypeImpl)) {
          SetRoleTypeImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the RoleType property getter
    /// </summary>
    private RoleType GetRoleTypeImpl() {
      return GetParent<RoleType>(EntityRelations.RoleType_ExportAirRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Worker for the RoleType property setter
    /// </summary>
    private void SetRoleTypeImpl(RoleType value) {
      if (value == null) {
        this.SetNull(this.RoleTypeIDColumn);
      }
      else {
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }
    #endregion
    #region Property Descriptors

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleIDColumn
    {
      get { return this.TypedTable.RoleIDColumn; }
    }
  
    /// <summary>
    /// key
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get {
        Guid rtnVal;
        if (GetInterceptor("RoleID", (PropertyGetterCore<Guid>)GetRoleIDImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetRoleIDImpl();
      }
    }

    /// <summary>
    /// Worker for the RoleID property getter
    /// </summary>
    private Guid GetRoleIDImpl() {
      return (Guid)this.GetColumnValue(this.RoleIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    protected internal virtual DataColumn RoleTypeIDColumn
    {
      get { return this.TypedTable.RoleTypeIDColumn; }
    }
  
    /// <summary>
    /// foreign key
    /// </summary>
    [DBDataType(typeof(Guid))]
    protected internal virtual Guid? RoleTypeID {
      get {
        Guid? rtnVal;
        if (GetInterceptor("RoleTypeID", (PropertyGetterCore<Guid?>)GetRoleTypeIDImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetRoleTypeIDImpl();
      }
      set {
        if (!SetInterceptor("RoleTypeID", value, (PropertySetterCore<Guid?>)SetRoleTypeIDImpl)) {
          SetRoleTypeIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the RoleTypeID property getter
    /// </summary>
    private Guid? GetRoleTypeIDImpl() {
      return (Guid?)this.GetColumnValue(this.RoleTypeIDColumn, typeof(Guid), true);
    }

    /// <summary>
    /// Worker for the RoleTypeID property setter
    /// </summary>
    private void SetRoleTypeIDImpl(Guid? value) {
      this.SetColumnValue(this.RoleTypeIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OrganisationIDColumn
    {
      get { return this.TypedTable.OrganisationIDColumn; }
    }
  
    /// <summary>
    /// foreign key
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID {
      get {
        Guid rtnVal;
        if (GetInterceptor("OrganisationID", (PropertyGetterCore<Guid>)GetOrganisationIDImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetOrganisationIDImpl();
      }
      set {
        if (!SetInterceptor("OrganisationID", value, (PropertySetterCore<Guid>)SetOrganisationIDImpl)) {
          SetOrganisationIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the OrganisationID property getter
    /// </summary>
    private Guid GetOrganisationIDImpl() {
      return (Guid)this.GetColumnValue(this.OrganisationIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Worker for the OrganisationID property setter
    /// </summary>
    private void SetOrganisationIDImpl(Guid value) {
      this.SetColumnValue(this.OrganisationIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrintClientNameColumn
    {
      get { return this.TypedTable.PrintClientNameColumn; }
    }
  
    /// <summary>
    /// The role designation used for printing checklists
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string PrintClientName {
      get {
        string rtnVal;
        if (GetInterceptor("PrintClientName", (PropertyGetterCore<string>)GetPrintClientNameImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetPrintClientNameImpl();
      }
      set {
        if (!SetInterceptor("PrintClientName", value, (PropertySetterCore<string>)SetPrintClientNameImpl)) {
          SetPrintClientNameImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the PrintClientName property getter
    /// </summary>
    private string GetPrintClientNameImpl() {
      return (string)this.GetColumnValue(this.PrintClientNameColumn, typeof(string), true);
    }

    /// <summary>
    /// Worker for the PrintClientName property setter
    /// </summary>
    private void SetPrintClientNameImpl(string value) {
      this.SetColumnValue(this.PrintClientNameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn
    {
      get { return this.TypedTable.DescriptionColumn; }
    }
  
    /// <summary>
    /// description of role
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string rtnVal;
        if (GetInterceptor("Description", (PropertyGetterCore<string>)GetDescriptionImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor("Description", value, (PropertySetterCore<string>)SetDescriptionImpl)) {
          SetDescriptionImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the Description property getter
    /// </summary>
    private string GetDescriptionImpl() {
      return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), true);
    }

    /// <summary>
    /// Worker for the Description property setter
    /// </summary>
    private void SetDescriptionImpl(string value) {
      this.SetColumnValue(this.DescriptionColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleSettingsColumn
    {
      get { return this.TypedTable.RoleSettingsColumn; }
    }
  
    /// <summary>
    /// JSON string of the users display preferences
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(string))]
    public virtual string RoleSettings {
      get {
        string rtnVal;
        if (GetInterceptor("RoleSettings", (PropertyGetterCore<string>)GetRoleSettingsImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetRoleSettingsImpl();
      }
      set {
        if (!SetInterceptor("RoleSettings", value, (PropertySetterCore<string>)SetRoleSettingsImpl)) {
          SetRoleSettingsImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the RoleSettings property getter
    /// </summary>
    private string GetRoleSettingsImpl() {
      return (string)this.GetColumnValue(this.RoleSettingsColumn, typeof(string), true);
    }

    /// <summary>
    /// Worker for the RoleSettings property setter
    /// </summary>
    private void SetRoleSettingsImpl(string value) {
      this.SetColumnValue(this.RoleSettingsColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn
    {
      get { return this.TypedTable.CreatedOnColumn; }
    }
  
    /// <summary>
    /// Time the role was created on
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime rtnVal;
        if (GetInterceptor("CreatedOn", (PropertyGetterCore<DateTime>)GetCreatedOnImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor("CreatedOn", value, (PropertySetterCore<DateTime>)SetCreatedOnImpl)) {
          SetCreatedOnImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the CreatedOn property getter
    /// </summary>
    private DateTime GetCreatedOnImpl() {
      return (DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
    }

    /// <summary>
    /// Worker for the CreatedOn property setter
    /// </summary>
    private void SetCreatedOnImpl(DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn
    {
      get { return this.TypedTable.CreatedByColumn; }
    }
  
    /// <summary>
    /// WindowsIdentity of role created by
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(string))]
    public virtual string CreatedBy {
      get {
        string rtnVal;
        if (GetInterceptor("CreatedBy", (PropertyGetterCore<string>)GetCreatedByImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor("CreatedBy", value, (PropertySetterCore<string>)SetCreatedByImpl)) {
          SetCreatedByImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the CreatedBy property getter
    /// </summary>
    private string GetCreatedByImpl() {
      return (string)this.GetColumnValue(this.CreatedByColumn, typeof(string), false);
    }

    /// <summary>
    /// Worker for the CreatedBy property setter
    /// </summary>
    private void SetCreatedByImpl(string value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn
    {
      get { return this.TypedTable.ModifiedOnColumn; }
    }
  
    /// <summary>
    /// Time the role was modified on
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get {
        DateTime rtnVal;
        if (GetInterceptor("ModifiedOn", (PropertyGetterCore<DateTime>)GetModifiedOnImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor("ModifiedOn", value, (PropertySetterCore<DateTime>)SetModifiedOnImpl)) {
          SetModifiedOnImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the ModifiedOn property getter
    /// </summary>
    private DateTime GetModifiedOnImpl() {
      return (DateTime)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), false);
    }

    /// <summary>
    /// Worker for the ModifiedOn property setter
    /// </summary>
    private void SetModifiedOnImpl(DateTime value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn
    {
      get { return this.TypedTable.ModifiedByColumn; }
    }
  
    /// <summary>
    /// WindowsIdentity of role modified by
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(string))]
    public virtual string ModifiedBy {
      get {
        string rtnVal;
        if (GetInterceptor("ModifiedBy", (PropertyGetterCore<string>)GetModifiedByImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor("ModifiedBy", value, (PropertySetterCore<string>)SetModifiedByImpl)) {
          SetModifiedByImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the ModifiedBy property getter
    /// </summary>
    private string GetModifiedByImpl() {
      return (string)this.GetColumnValue(this.ModifiedByColumn, typeof(string), false);
    }

    /// <summary>
    /// Worker for the ModifiedBy property setter
    /// </summary>
    private void SetModifiedByImpl(string value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn
    {
      get { return this.TypedTable.RowVersionColumn; }
    }
  
    /// <summary>
    /// Native row version number for concurrency control
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int rtnVal;
        if (GetInterceptor("RowVersion", (PropertyGetterCore<int>)GetRowVersionImpl, out rtnVal)) {
          return rtnVal;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor("RowVersion", value, (PropertySetterCore<int>)SetRowVersionImpl)) {
          SetRowVersionImpl(value);
        }
      }
    }

    /// <summary>
    /// Worker for the RowVersion property getter
    /// </summary>
    private int GetRowVersionImpl() {
      return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    /// <summary>
    /// Worker for the RowVersion property setter
    /// </summary>
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
  
    #endregion
    #region EntityColumn DbType Accessors

    /// <summary>
    /// key
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RoleID", typeof(Guid), false , true , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// foreign key
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RoleTypeID", typeof(Guid), true , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// foreign key
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "OrganisationID", typeof(Guid), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// ExportAirRole name
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RoleName", typeof(string), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The role designation used for printing checklists
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "PrintClientName", typeof(string), true , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// description of role
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "Description", typeof(string), true , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// JSON string of the users display preferences
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RoleSettings", typeof(string), true , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Time the role was created on
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "CreatedOn", typeof(DateTime), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// WindowsIdentity of role created by
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "CreatedBy", typeof(string), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Time the role was modified on
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "ModifiedOn", typeof(DateTime), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// WindowsIdentity of role modified by
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "ModifiedBy", typeof(string), false , false , false , DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Native row version number for concurrency control
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.ExportAirRole), "RowVersion", typeof(int), false , false , false , DataSourceAccessType.ReadWrite);
    #endregion
  }
}
