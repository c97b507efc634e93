/*
 * Provides the typed, abstract row for job-costing roles: each property reads or writes one column
 * of the owning JobCostingRoleDataTable, reached through TypedTable, or follows a named relation
 * to child or parent entities. Every public getter and setter first offers the call to an
 * interceptor with a delegate to its private Impl method, and runs the Impl itself only when the
 * interceptor does not handle it. SqlWhereClause narrows queries to rows whose role type has the
 * key 'JC'. Static EntityColumn fields at the end describe each column's name, type and
 * nullability for use without a row instance.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

 namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// The strongly-typed <c>JobCostingRoleDataRow</c> class represents a single row in the <see cref="JobCostingRoleDataTable"/>.
  /// </summary>
  [Serializable]
  public abstract class JobCostingRoleDataRow : RoleBase, IRdbEntity {

    #region ctor ---------------
    /// <summary>
    /// Rows receive their DataRowBuilder from the DataTable machinery (for example through NewRow),
    /// so this constructor only forwards it to RoleBase and adds no state of its own.
    /// </summary>
    protected JobCostingRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion

    #region Abstract Entity Overrides ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobCostingRoleDataTable TypedTable {
      // Every column accessor below goes through this cast, so a row attached to a table of any
      // other type fails here with an InvalidCastException rather than returning a wrong column.
      get {return (JobCostingRoleDataTable)base.Table;}
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so the table type can be found from the row class alone, before any row or table
      // exists.
      return typeof(JobCostingRoleDataTable);
    }

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)] 
    public virtual string SqlWhereClause { 
      // The condition keeps only rows whose RoleTypeID appears in System.RoleType with RoleTypeKey
      // 'JC', so role rows of other types sharing the same storage are excluded. The text starts
      // with a space and is wrapped in parentheses so it can be joined with other conditions.
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'JC')))"; }
    }

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)] 
    public virtual bool ForceSqlDistinct {
      // Virtual with a constant false, so queries for this entity are not forced to DISTINCT
      // unless a subclass overrides it.
      get { return false; }
    }

    #endregion

    #region Child Property Methods  ---------------
    [RelationProperty("JobCostingRole_AccessRight", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRight> AccessRights {
      get {
        ReadOnlyEntityList<AccessRight> ret = null;
        // GetInterceptor gets the Impl delegate so an interceptor can call the real lookup itself;
        // when it returns true its out value is the result, otherwise the relation is read
        // directly. The same pattern is used by every property in this class.
        if (this.GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", new PropertyGetterCore<ReadOnlyEntityList<AccessRight>>(this.GetAccessRightsImpl), out ret)) return ret;
        return this.GetAccessRightsImpl();
      }
    }

    private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      // Children come from the relation named in EntityRelations rather than from a column here,
      // so the list reflects whatever AccessRight rows the persistence layer links to this role.
      return this.GetManagedChildren<AccessRight>(EntityRelations.JobCostingRole_AccessRight);
    }
    [RelationProperty("JobCostingRole_JobCostingRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<JobCostingRoleSetting> Settings {
      get {
        ReadOnlyEntityList<JobCostingRoleSetting> ret = null;
        // The interceptor is keyed by the property name "Settings", not by the child type name, so
        // interceptors must use that string.
        if (this.GetInterceptor<ReadOnlyEntityList<JobCostingRoleSetting>>("Settings", new PropertyGetterCore<ReadOnlyEntityList<JobCostingRoleSetting>>(this.GetSettingsImpl), out ret)) return ret;
        return this.GetSettingsImpl();
      }
    }

    private ReadOnlyEntityList<JobCostingRoleSetting> GetSettingsImpl() {
      // Reads the JobCostingRoleSetting children through the JobCostingRole_JobCostingRoleSetting
      // relation, as for AccessRights.
      return this.GetManagedChildren<JobCostingRoleSetting>(EntityRelations.JobCostingRole_JobCostingRoleSetting);
    }
    [RelationProperty("JobCostingRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> ret = null;
        // Same interception flow as AccessRights, keyed by "RoleMemberships".
        if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", new PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>(this.GetRoleMembershipsImpl), out ret)) return ret;
        return this.GetRoleMembershipsImpl();
      }
    }

    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      // Reads the RoleMembership children through the JobCostingRole_RoleMembership relation.
      return this.GetManagedChildren<RoleMembership>(EntityRelations.JobCostingRole_RoleMembership);
    }
    #endregion

    #region Reference Property Methods  ---------------
    [RelationProperty("RoleType_JobCostingRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType ret = null;
        // Parent lookup is interceptable like the child lists; a null result means no RoleType is
        // linked or found.
        if (this.GetInterceptor<RoleType>("RoleType", new PropertyGetterCore<RoleType>(this.GetRoleTypeImpl), out ret)) return ret;
        return this.GetRoleTypeImpl();
      }
      set {
        // SetInterceptor returns true when it has handled the assignment; only on false does the
        // direct write below run.
        if (!this.SetInterceptor<RoleType>("RoleType", value, new PropertySetterCore<RoleType>(this.SetRoleTypeImpl))) this.SetRoleTypeImpl(value);
      }
    }

    private RoleType GetRoleTypeImpl() {
      // Uses the persistence manager's default query strategy, so whether the parent is fetched
      // from cache or storage depends on that manager's setting, not on this row.
      return (RoleType) this.GetParent<RoleType>(EntityRelations.RoleType_JobCostingRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRoleTypeImpl(RoleType value) {
      // Assigning null clears the foreign key column instead of storing a value, leaving
      // RoleTypeID null.
      if (value == null) {
        this.SetNull(this.RoleTypeIDColumn);
      } else {
        // Copies the key from the parent's RoleTypeIDColumn into this row's RoleTypeIDColumn, so
        // the link is kept only through that column value.
        this.SetColumnValue(this.RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      // Raised after either branch, so listeners bound to RoleType see both linking and unlinking.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoleType"));
    }
    #endregion

    #region Property Methods  ---------------

    #region JobCostingRoleID  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn JobCostingRoleIDColumn {
      // Each Column property returns the DataColumn of the typed table, so values are stored in
      // the underlying DataRow and not in fields of this class.
      get { return this.TypedTable.JobCostingRoleIDColumn; }
    }
    [DBDataType(typeof(Guid))]
    public virtual Guid JobCostingRoleID { 
      get {
        Guid ret = default(Guid);
        if (this.GetInterceptor<Guid>("JobCostingRoleID", new PropertyGetterCore<Guid>(this.GetJobCostingRoleIDImpl), out ret)) return ret;
        return this.GetJobCostingRoleIDImpl();
      }
    }

    private Guid GetJobCostingRoleIDImpl() {
      // The false flag marks a non-nullable read, matching the non-nullable Guid return type.
      return (Guid)this.GetColumnValue(this.JobCostingRoleIDColumn, typeof(Guid), false);
    }
    #endregion // JobCostingRoleID

    #region RoleTypeID  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleTypeIDColumn {
      get { return this.TypedTable.RoleTypeIDColumn; }
    }
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> RoleTypeID { 
      get {
        Nullable<Guid> ret = default(Nullable<Guid>);
        // The default of a nullable Guid is null, which the out argument replaces.
        if (this.GetInterceptor<Nullable<Guid>>("RoleTypeID", new PropertyGetterCore<Nullable<Guid>>(this.GetRoleTypeIDImpl), out ret)) return ret;
        return this.GetRoleTypeIDImpl();
      }
      set {
        if (!this.SetInterceptor<Nullable<Guid>>("RoleTypeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetRoleTypeIDImpl))) this.SetRoleTypeIDImpl(value);
      }
    }

    private Nullable<Guid> GetRoleTypeIDImpl() {
      // Requests typeof(Guid) with the nullable flag true and casts the result to Nullable<Guid>,
      // so a missing key comes back as null rather than Guid.Empty.
      return (Nullable<Guid>)this.GetColumnValue(this.RoleTypeIDColumn, typeof(Guid), true);
    }

    private void SetRoleTypeIDImpl(Nullable<Guid> value) {
      // Writes only the foreign key column; unlike SetRoleTypeImpl it raises no "RoleType"
      // PropertyChanged event itself.
      this.SetColumnValue(this.RoleTypeIDColumn, value);
    }
    #endregion // RoleTypeID

    #region RoleName  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleNameColumn {
      get { return this.TypedTable.RoleNameColumn; }
    }
    /// <summary>
    /// Declares a 50-character maximum for RoleName; the setter itself does no length check.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(String))]
    public virtual String RoleName { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("RoleName", new PropertyGetterCore<String>(this.GetRoleNameImpl), out ret)) return ret;
        return this.GetRoleNameImpl();
      }
      set {
        if (!this.SetInterceptor<String>("RoleName", value, new PropertySetterCore<String>(this.SetRoleNameImpl))) this.SetRoleNameImpl(value);
      }
    }

    private String GetRoleNameImpl() {
      // Read with the nullable flag false, so RoleName is treated as a required value.
      return (String)this.GetColumnValue(this.RoleNameColumn, typeof(String), false);
    }

    private void SetRoleNameImpl(String value) {
      this.SetColumnValue(this.RoleNameColumn, value);
    }
    #endregion // RoleName

    #region OrganisationID  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn {
      get { return this.TypedTable.OrganisationIDColumn; }
    }
    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID { 
      get {
        Guid ret = default(Guid);
        if (this.GetInterceptor<Guid>("OrganisationID", new PropertyGetterCore<Guid>(this.GetOrganisationIDImpl), out ret)) return ret;
        return this.GetOrganisationIDImpl();
      }
      set {
        if (!this.SetInterceptor<Guid>("OrganisationID", value, new PropertySetterCore<Guid>(this.SetOrganisationIDImpl))) this.SetOrganisationIDImpl(value);
      }
    }

    private Guid GetOrganisationIDImpl() {
      // OrganisationID is a required Guid, read with the nullable flag false.
      return (Guid)this.GetColumnValue(this.OrganisationIDColumn, typeof(Guid), false);
    }

    private void SetOrganisationIDImpl(Guid value) {
      this.SetColumnValue(this.OrganisationIDColumn, value);
    }
    #endregion // OrganisationID

    #region PrintClientName  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn {
      get { return this.TypedTable.PrintClientNameColumn; }
    }
    [MaxTextLength(50)]
    [DBDataType(typeof(String))]
    public virtual String PrintClientName { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("PrintClientName", new PropertyGetterCore<String>(this.GetPrintClientNameImpl), out ret)) return ret;
        return this.GetPrintClientNameImpl();
      }
      set {
        if (!this.SetInterceptor<String>("PrintClientName", value, new PropertySetterCore<String>(this.SetPrintClientNameImpl))) this.SetPrintClientNameImpl(value);
      }
    }

    private String GetPrintClientNameImpl() {
      // Unlike RoleName, PrintClientName is read with the nullable flag true and may be null.
      return (String)this.GetColumnValue(this.PrintClientNameColumn, typeof(String), true);
    }

    private void SetPrintClientNameImpl(String value) {
      this.SetColumnValue(this.PrintClientNameColumn, value);
    }
    #endregion // PrintClientName

    #region Description  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get { return this.TypedTable.DescriptionColumn; }
    }
    /// <summary>
    /// Declares a 300-character maximum, the longest of the fixed text limits apart from
    /// RoleSettings.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(String))]
    public virtual String Description { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("Description", new PropertyGetterCore<String>(this.GetDescriptionImpl), out ret)) return ret;
        return this.GetDescriptionImpl();
      }
      set {
        if (!this.SetInterceptor<String>("Description", value, new PropertySetterCore<String>(this.SetDescriptionImpl))) this.SetDescriptionImpl(value);
      }
    }

    private String GetDescriptionImpl() {
      // Description is optional and is read with the nullable flag true.
      return (String)this.GetColumnValue(this.DescriptionColumn, typeof(String), true);
    }

    private void SetDescriptionImpl(String value) {
      this.SetColumnValue(this.DescriptionColumn, value);
    }
    #endregion // Description

    #region RoleSettings  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn {
      get { return this.TypedTable.RoleSettingsColumn; }
    }
    /// <summary>
    /// The declared limit is far larger than the 50, 85 and 300 used elsewhere, so RoleSettings may
    /// hold long text.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual String RoleSettings { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("RoleSettings", new PropertyGetterCore<String>(this.GetRoleSettingsImpl), out ret)) return ret;
        return this.GetRoleSettingsImpl();
      }
      set {
        if (!this.SetInterceptor<String>("RoleSettings", value, new PropertySetterCore<String>(this.SetRoleSettingsImpl))) this.SetRoleSettingsImpl(value);
      }
    }

    private String GetRoleSettingsImpl() {
      // RoleSettings is read with the nullable flag true, so it may be null.
      return (String)this.GetColumnValue(this.RoleSettingsColumn, typeof(String), true);
    }

    private void SetRoleSettingsImpl(String value) {
      this.SetColumnValue(this.RoleSettingsColumn, value);
    }
    #endregion // RoleSettings

    #region CreatedOn  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return this.TypedTable.CreatedOnColumn; }
    }
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn { 
      get {
        DateTime ret = default(DateTime);
        if (this.GetInterceptor<DateTime>("CreatedOn", new PropertyGetterCore<DateTime>(this.GetCreatedOnImpl), out ret)) return ret;
        return this.GetCreatedOnImpl();
      }
      set {
        if (!this.SetInterceptor<DateTime>("CreatedOn", value, new PropertySetterCore<DateTime>(this.SetCreatedOnImpl))) this.SetCreatedOnImpl(value);
      }
    }

    private DateTime GetCreatedOnImpl() {
      // CreatedOn is read with the nullable flag false and cast straight to DateTime.
      return (DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }
    #endregion // CreatedOn

    #region CreatedBy  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return this.TypedTable.CreatedByColumn; }
    }
    [MaxTextLength(85)]
    [DBDataType(typeof(String))]
    public virtual String CreatedBy { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("CreatedBy", new PropertyGetterCore<String>(this.GetCreatedByImpl), out ret)) return ret;
        return this.GetCreatedByImpl();
      }
      set {
        if (!this.SetInterceptor<String>("CreatedBy", value, new PropertySetterCore<String>(this.SetCreatedByImpl))) this.SetCreatedByImpl(value);
      }
    }

    private String GetCreatedByImpl() {
      // CreatedBy has an 85-character maximum and is read as required, with the nullable flag
      // false.
      return (String)this.GetColumnValue(this.CreatedByColumn, typeof(String), false);
    }

    private void SetCreatedByImpl(String value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }
    #endregion // CreatedBy

    #region ModifiedOn  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return this.TypedTable.ModifiedOnColumn; }
    }
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn { 
      get {
        DateTime ret = default(DateTime);
        if (this.GetInterceptor<DateTime>("ModifiedOn", new PropertyGetterCore<DateTime>(this.GetModifiedOnImpl), out ret)) return ret;
        return this.GetModifiedOnImpl();
      }
      set {
        if (!this.SetInterceptor<DateTime>("ModifiedOn", value, new PropertySetterCore<DateTime>(this.SetModifiedOnImpl))) this.SetModifiedOnImpl(value);
      }
    }

    private DateTime GetModifiedOnImpl() {
      // ModifiedOn is read with the nullable flag false, like CreatedOn.
      return (DateTime)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), false);
    }

    private void SetModifiedOnImpl(DateTime value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }
    #endregion // ModifiedOn

    #region ModifiedBy  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get { return this.TypedTable.ModifiedByColumn; }
    }
    [MaxTextLength(85)]
    [DBDataType(typeof(String))]
    public virtual String ModifiedBy { 
      get {
        String ret = default(String);
        if (this.GetInterceptor<String>("ModifiedBy", new PropertyGetterCore<String>(this.GetModifiedByImpl), out ret)) return ret;
        return this.GetModifiedByImpl();
      }
      set {
        if (!this.SetInterceptor<String>("ModifiedBy", value, new PropertySetterCore<String>(this.SetModifiedByImpl))) this.SetModifiedByImpl(value);
      }
    }

    private String GetModifiedByImpl() {
      // ModifiedBy is read as required, with the nullable flag false, matching CreatedBy.
      return (String)this.GetColumnValue(this.ModifiedByColumn, typeof(String), false);
    }

    private void SetModifiedByImpl(String value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }
    #endregion // ModifiedBy

    #region RowVersion  ---------------

    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }
    /// <summary>
    /// Declared as Int32 and read with the nullable flag false, so the column must hold an int for
    /// the cast to succeed.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual int RowVersion { 
      get {
        int ret = default(int);
        if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out ret)) return ret;
        return this.GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl))) this.SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl() {
      return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      // Writes the column directly when no interceptor takes the assignment.
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion // RowVersion
    #endregion //Property Methods ---------------

    #region EntityColumns
    /// <summary>
    /// The fourth argument matches the nullable flag each getter passes to GetColumnValue (true
    /// only for RoleTypeID, PrintClientName, Description and RoleSettings); the fifth is true only
    /// for JobCostingRoleID, the single column without a setter.
    /// </summary>
    public static readonly EntityColumn JobCostingRoleIDEntityColumn = new EntityColumn(typeof(JobCostingRole),"JobCostingRoleID", typeof(Guid), false, true, false, DataSourceAccessType.None);
    /// <summary>
    /// Descriptors are registered under the JobCostingRole type rather than this abstract row
    /// class, and must stay in step with the property names and types above.
    /// </summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(JobCostingRole),"RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(JobCostingRole),"RoleName", typeof(String), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(JobCostingRole),"OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(JobCostingRole),"PrintClientName", typeof(String), true, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(JobCostingRole),"Description", typeof(String), true, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(JobCostingRole),"RoleSettings", typeof(String), true, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(JobCostingRole),"CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(JobCostingRole),"CreatedBy", typeof(String), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(JobCostingRole),"ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(JobCostingRole),"ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.None);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobCostingRole),"RowVersion", typeof(int), false, false, false, DataSourceAccessType.None);
    #endregion //EntityColumns
  }
}
