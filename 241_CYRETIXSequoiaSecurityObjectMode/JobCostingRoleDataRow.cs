/*
 * Typed row for job-costing roles. Each scalar property reads or writes one column of its
 * JobCostingRoleDataTable, and each relation property resolves a parent, a single child or a child
 * list through the persistence base class. Every getter first offers GetInterceptor the chance to
 * supply the value and falls back to its private Impl method only when that call returns false.
 * Setters work the same way through SetInterceptor, and the Impl delegate is handed to the
 * interceptor so it can run the default path itself. All column access goes through TypedTable, so
 * the row must belong to a JobCostingRoleDataTable. SqlWhereClause and ForceSqlDistinct shape the
 * SQL that selects these rows, and the static EntityColumn fields describe each column's name,
 * type and flags.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Marked Serializable so instances can take part in binary serialization. The class is abstract,
  /// so rows exist only as instances of a derived type.
  /// </summary>
  [Serializable]
  public abstract class JobCostingRoleDataRow : RoleBase, IRdbEntity {
    /// <summary>
    /// Rows are built by their table through a DataRowBuilder, as with any ADO.NET DataRow. The
    /// builder is passed unchanged to RoleBase.
    /// </summary>
    protected JobCostingRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region TypedTable
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="TypedTable"]/*' />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobCostingRoleDataTable TypedTable {
      get {
        // The cast throws InvalidCastException if the row belongs to any other table type. Every
        // Column property below goes through here, so they all share that precondition.
        return (JobCostingRoleDataTable)this.Table;
      }
    }
    #endregion

    #region Custom data row overrides

    #region SqlWhereClause
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="SqlWhereClause"]/*' />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual string SqlWhereClause {
      get {
        // Limits selected rows to those whose RoleTypeID matches a RoleType row with RoleTypeKey
        // 'JC', so role rows of other types are not loaded as job-costing roles. The leading space
        // lets the text be appended to other SQL. The property is virtual, so a subclass can
        // replace the filter.
        return @" (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'JC')))";
      }
    }
    #endregion

    #region ForceSqlDistinct
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ForceSqlDistinct"]/*' />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual bool ForceSqlDistinct {
      get {
        // Returning false leaves the query without DISTINCT. The IN filter above cannot multiply
        // rows, so it needs none.
        return false;
      }
    }
    #endregion

    #endregion

    #region Typed Accessors

    #region AccessRightses
    private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl() {
      // The child list comes from GetManagedChildren along the JobCostingRole_AccessRights
      // relation. Unlike the parent and single-child lookups below, no query strategy is passed.
      return this.GetManagedChildren<AccessRights>(EntityRelations.JobCostingRole_AccessRights);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="AccessRightses"]/*' />
    [RelationProperty("JobCostingRole_AccessRights", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
      get {
        ReadOnlyEntityList<AccessRights> pVal;
        // If an interceptor is registered for "AccessRightses" and returns true, its list is used
        // and GetAccessRightsesImpl is not called from here. The list is read-only and the
        // property has no setter, so access rights are not attached through it.
        if (GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses", new PropertyGetterCore<ReadOnlyEntityList<AccessRights>>(this.GetAccessRightsesImpl), out pVal)) {
          return pVal;
        }
        return this.GetAccessRightsesImpl();
      }
    }
    #endregion

    #region Settings
    private JobCostingRoleSetting GetSettingsImpl() {
      // Resolves a single child along JobCostingRole_JobCostingRoleSetting using the manager's
      // default query strategy, the same strategy the parent lookups use.
      return this.GetChild<JobCostingRoleSetting>(EntityRelations.JobCostingRole_JobCostingRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Assigning a setting writes this row's RoleIDColumn using the setting's RoleIDColumn, so it
    /// is the role's own key column that changes. Assigning null sets that column to null. In both
    /// cases the PropertyChanged event is raised after the write and names the relation,
    /// "Settings", not the column.
    /// </summary>
    private void SetSettingsImpl(JobCostingRoleSetting value) {
      if (value == null) {
        this.SetNull(RoleIDColumn);
      } else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      this.OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="Settings"]/*' />
    [RelationProperty("JobCostingRole_JobCostingRoleSetting", QueryDirection.ChildQuery)]
    public virtual JobCostingRoleSetting Settings {
      get {
        JobCostingRoleSetting pVal;
        // For example, when an interceptor for "Settings" returns true with its own value,
        // GetSettingsImpl is never run by this getter.
        if (GetInterceptor<JobCostingRoleSetting>("Settings", new PropertyGetterCore<JobCostingRoleSetting>(this.GetSettingsImpl), out pVal)) {
          return pVal;
        }
        return this.GetSettingsImpl();
      }
      set {
        // A true result from SetInterceptor means the interceptor has handled the assignment,
        // possibly by calling SetSettingsImpl through the delegate. The direct call runs only on
        // false, so this setter never performs the write twice.
        if (!SetInterceptor<JobCostingRoleSetting>("Settings", value, new PropertySetterCore<JobCostingRoleSetting>(this.SetSettingsImpl))) {
          this.SetSettingsImpl(value);
        }
      }
    }
    #endregion

    #region RoleMemberships
    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      // Follows the same pattern as AccessRightses, along the JobCostingRole_RoleMembership
      // relation. The list is read-only and has no setter.
      return this.GetManagedChildren<RoleMembership>(EntityRelations.JobCostingRole_RoleMembership);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleMemberships"]/*' />
    [RelationProperty("JobCostingRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> pVal;
        if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", new PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>(this.GetRoleMembershipsImpl), out pVal)) {
          return pVal;
        }
        return this.GetRoleMembershipsImpl();
      }
    }
    #endregion

    #region Organisation
    private Organisation GetOrganisationImpl() {
      // Parent lookup along Organisation_JobCostingRole with the default query strategy. The
      // attribute below marks it as a parent query, as opposed to the child queries above.
      return this.GetParent<Organisation>(EntityRelations.Organisation_JobCostingRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Assigning an organisation writes this row's OrganisationIDColumn from the organisation's
    /// OrganisationIDColumn, and null sets the column to null. The OrganisationID property writes
    /// the same column but raises no PropertyChanged in this class. This path raises one named
    /// "Organisation".
    /// </summary>
    private void SetOrganisationImpl(Organisation value) {
      if (value == null) {
        this.SetNull(OrganisationIDColumn);
      } else {
        this.SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
      }
      this.OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="Organisation"]/*' />
    [RelationProperty("Organisation_JobCostingRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get {
        Organisation pVal;
        if (GetInterceptor<Organisation>("Organisation", new PropertyGetterCore<Organisation>(this.GetOrganisationImpl), out pVal)) {
          return pVal;
        }
        return this.GetOrganisationImpl();
      }
      set {
        // As with Settings, the Impl runs directly only when no interceptor claims the assignment.
        if (!SetInterceptor<Organisation>("Organisation", value, new PropertySetterCore<Organisation>(this.SetOrganisationImpl))) {
          this.SetOrganisationImpl(value);
        }
      }
    }
    #endregion

    #region RoleType
    private RoleType GetRoleTypeImpl() {
      // Parent lookup along RoleType_JobCostingRole with the default query strategy.
      return this.GetParent<RoleType>(EntityRelations.RoleType_JobCostingRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Works like SetOrganisationImpl, but for RoleTypeIDColumn. Changing the role type can make
    /// the row stop matching SqlWhereClause, which filters on RoleTypeID.
    /// </summary>
    private void SetRoleTypeImpl(RoleType value) {
      if (value == null) {
        this.SetNull(RoleTypeIDColumn);
      } else {
        this.SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      this.OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleType"]/*' />
    [RelationProperty("RoleType_JobCostingRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType pVal;
        if (GetInterceptor<RoleType>("RoleType", new PropertyGetterCore<RoleType>(this.GetRoleTypeImpl), out pVal)) {
          return pVal;
        }
        return this.GetRoleTypeImpl();
      }
      set {
        if (!SetInterceptor<RoleType>("RoleType", value, new PropertySetterCore<RoleType>(this.SetRoleTypeImpl))) {
          this.SetRoleTypeImpl(value);
        }
      }
    }
    #endregion

    #region RoleIDColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleIDColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleIDColumn {
      get {
        // Each Column property returns the DataColumn object from the typed table. The Impl
        // methods pass it to GetColumnValue and SetColumnValue.
        return this.TypedTable.RoleIDColumn;
      }
    }
    #endregion

    #region RoleID
    private Guid GetRoleIDImpl() {
      // The third argument of GetColumnValue is false here and in every non-nullable accessor. It
      // is true for RoleTypeID, PrintClientName, Description and RoleSettings, matching the
      // nullable flag in each EntityColumn field. The result is cast straight to Guid.
      return (Guid)GetColumnValue(this.RoleIDColumn, typeof(Guid), false);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleID"]/*' />
    [DBDataTypeAttribute(typeof(Guid))]
    public virtual Guid RoleID {
      // RoleID has only a getter. Within this class its column is written only by SetSettingsImpl.
      get {
        Guid pVal;
        if (GetInterceptor<Guid>("RoleID", new PropertyGetterCore<Guid>(this.GetRoleIDImpl), out pVal)) {
          return pVal;
        }
        return this.GetRoleIDImpl();
      }
    }
    #endregion

    #region RoleTypeIDColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleTypeIDColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    protected internal virtual DataColumn RoleTypeIDColumn {
      // Declared protected internal, unlike the other column accessors, so this and RoleTypeID are
      // reachable only from derived types and this assembly.
      get {
        return this.TypedTable.RoleTypeIDColumn;
      }
    }
    #endregion

    #region RoleTypeID
    private Nullable<Guid> GetRoleTypeIDImpl() {
      // Returns Nullable<Guid> while still passing typeof(Guid) as the column type, with the
      // nullable flag set to true.
      return (Nullable<Guid>) GetColumnValue(this.RoleTypeIDColumn, typeof(Guid), true);
    }

    private void SetRoleTypeIDImpl(Nullable<Guid> value) {
      // Writes the raw value and raises no PropertyChanged here, unlike SetRoleTypeImpl, which
      // writes the same column through the RoleType relation.
      this.SetColumnValue(this.RoleTypeIDColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleTypeID"]/*' />
    [DBDataTypeAttribute(typeof(Guid))]
    protected internal virtual Nullable<Guid> RoleTypeID {
      get {
        Nullable<Guid> pVal;
        if (GetInterceptor<Nullable<Guid>>("RoleTypeID", new PropertyGetterCore<Nullable<Guid>>(this.GetRoleTypeIDImpl), out pVal)) {
          return pVal;
        }
        return this.GetRoleTypeIDImpl();
      }
      set {
        // The value is passed to the interceptor before any write, so an interceptor can observe
        // or replace the assignment.
        if (!SetInterceptor<Nullable<Guid>>("RoleTypeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetRoleTypeIDImpl))) {
          this.SetRoleTypeIDImpl(value);
        }
      }
    }
    #endregion

    #region OrganisationIDColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="OrganisationIDColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OrganisationIDColumn {
      get {
        return this.TypedTable.OrganisationIDColumn;
      }
    }
    #endregion

    #region OrganisationID
    private Guid GetOrganisationIDImpl() {
      // OrganisationID is a non-nullable Guid, read with the nullable flag false and cast
      // directly.
      return (Guid)GetColumnValue(this.OrganisationIDColumn, typeof(Guid), false);
    }

    private void SetOrganisationIDImpl(Guid value) {
      // Writes the column directly. The Organisation relation setter reaches the same column but
      // also raises PropertyChanged.
      this.SetColumnValue(this.OrganisationIDColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="OrganisationID"]/*' />
    [DBDataTypeAttribute(typeof(Guid))]
    public virtual Guid OrganisationID {
      get {
        Guid pVal;
        if (GetInterceptor<Guid>("OrganisationID", new PropertyGetterCore<Guid>(this.GetOrganisationIDImpl), out pVal)) {
          return pVal;
        }
        return this.GetOrganisationIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("OrganisationID", value, new PropertySetterCore<Guid>(this.SetOrganisationIDImpl))) {
          this.SetOrganisationIDImpl(value);
        }
      }
    }
    #endregion

    #region PrintClientNameColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="PrintClientNameColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PrintClientNameColumn {
      get {
        return this.TypedTable.PrintClientNameColumn;
      }
    }
    #endregion

    #region PrintClientName
    private string GetPrintClientNameImpl() {
      // The 50-character limit is declared only by the attribute on the property. This Impl and
      // its setter pass the string to SetColumnValue unchanged.
      return (string) GetColumnValue(this.PrintClientNameColumn, typeof(String), true);
    }

    private void SetPrintClientNameImpl(string value) {
      this.SetColumnValue(this.PrintClientNameColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="PrintClientName"]/*' />
    [MaxTextLengthAttribute(50)]
    [DBDataTypeAttribute(typeof(String))]
    public virtual string PrintClientName {
      // A string column read with the nullable flag true, so the getter can yield null.
      get {
        string pVal;
        if (GetInterceptor<string>("PrintClientName", new PropertyGetterCore<string>(this.GetPrintClientNameImpl), out pVal)) {
          return pVal;
        }
        return this.GetPrintClientNameImpl();
      }
      set {
        if (!SetInterceptor<string>("PrintClientName", value, new PropertySetterCore<string>(this.SetPrintClientNameImpl))) {
          this.SetPrintClientNameImpl(value);
        }
      }
    }
    #endregion

    #region DescriptionColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="DescriptionColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get {
        return this.TypedTable.DescriptionColumn;
      }
    }
    #endregion

    #region Description
    private string GetDescriptionImpl() {
      // Description follows the same nullable-string pattern as PrintClientName, with a
      // 300-character attribute limit.
      return (string) GetColumnValue(this.DescriptionColumn, typeof(String), true);
    }

    private void SetDescriptionImpl(string value) {
      this.SetColumnValue(this.DescriptionColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="Description"]/*' />
    [MaxTextLengthAttribute(300)]
    [DBDataTypeAttribute(typeof(String))]
    public virtual string Description {
      get {
        string pVal;
        if (GetInterceptor<string>("Description", new PropertyGetterCore<string>(this.GetDescriptionImpl), out pVal)) {
          return pVal;
        }
        return this.GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, new PropertySetterCore<string>(this.SetDescriptionImpl))) {
          this.SetDescriptionImpl(value);
        }
      }
    }
    #endregion

    #region RoleSettingsColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleSettingsColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleSettingsColumn {
      get {
        return this.TypedTable.RoleSettingsColumn;
      }
    }
    #endregion

    #region RoleSettings
    private string GetRoleSettingsImpl() {
      // RoleSettings is another nullable string column. Its size limit is given only by the
      // attribute below.
      return (string) GetColumnValue(this.RoleSettingsColumn, typeof(String), true);
    }

    private void SetRoleSettingsImpl(string value) {
      this.SetColumnValue(this.RoleSettingsColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleSettings"]/*' />
    [MaxTextLengthAttribute(1073741823)]
    [DBDataTypeAttribute(typeof(String))]
    public virtual string RoleSettings {
      // Getter and setter use the same interceptor-then-Impl sequence as every scalar property
      // here.
      get {
        string pVal;
        if (GetInterceptor<string>("RoleSettings", new PropertyGetterCore<string>(this.GetRoleSettingsImpl), out pVal)) {
          return pVal;
        }
        return this.GetRoleSettingsImpl();
      }
      set {
        if (!SetInterceptor<string>("RoleSettings", value, new PropertySetterCore<string>(this.SetRoleSettingsImpl))) {
          this.SetRoleSettingsImpl(value);
        }
      }
    }
    #endregion

    #region CreatedOnColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedOnColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get {
        return this.TypedTable.CreatedOnColumn;
      }
    }
    #endregion

    #region CreatedOn
    private DateTime GetCreatedOnImpl() {
      // CreatedOn is read with the nullable flag false and cast directly to DateTime.
      return (DateTime)GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedOn"]/*' />
    [DBDataTypeAttribute(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime pVal;
        if (GetInterceptor<DateTime>("CreatedOn", new PropertyGetterCore<DateTime>(this.GetCreatedOnImpl), out pVal)) {
          return pVal;
        }
        return this.GetCreatedOnImpl();
      }
      set {
        // Nothing in this class fills CreatedOn automatically. The value is stored only when this
        // setter or an interceptor supplies it.
        if (!SetInterceptor<DateTime>("CreatedOn", value, new PropertySetterCore<DateTime>(this.SetCreatedOnImpl))) {
          this.SetCreatedOnImpl(value);
        }
      }
    }
    #endregion

    #region CreatedByColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedByColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn {
      get {
        return this.TypedTable.CreatedByColumn;
      }
    }
    #endregion

    #region CreatedBy
    private string GetCreatedByImpl() {
      // Unlike PrintClientName, this string is read with the nullable flag false, matching its
      // EntityColumn. The attribute limit is 85 characters.
      return (string)GetColumnValue(this.CreatedByColumn, typeof(String), false);
    }

    private void SetCreatedByImpl(string value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedBy"]/*' />
    [MaxTextLengthAttribute(85)]
    [DBDataTypeAttribute(typeof(String))]
    public virtual string CreatedBy {
      get {
        string pVal;
        if (GetInterceptor<string>("CreatedBy", new PropertyGetterCore<string>(this.GetCreatedByImpl), out pVal)) {
          return pVal;
        }
        return this.GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor<string>("CreatedBy", value, new PropertySetterCore<string>(this.SetCreatedByImpl))) {
          this.SetCreatedByImpl(value);
        }
      }
    }
    #endregion

    #region ModifiedOnColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedOnColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn {
      get {
        return this.TypedTable.ModifiedOnColumn;
      }
    }
    #endregion

    #region ModifiedOn
    private DateTime GetModifiedOnImpl() {
      // ModifiedOn mirrors CreatedOn: a non-nullable DateTime cast directly from the column.
      return (DateTime)GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), false);
    }

    private void SetModifiedOnImpl(DateTime value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedOn"]/*' />
    [DBDataTypeAttribute(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get {
        DateTime pVal;
        if (GetInterceptor<DateTime>("ModifiedOn", new PropertyGetterCore<DateTime>(this.GetModifiedOnImpl), out pVal)) {
          return pVal;
        }
        return this.GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor<DateTime>("ModifiedOn", value, new PropertySetterCore<DateTime>(this.SetModifiedOnImpl))) {
          this.SetModifiedOnImpl(value);
        }
      }
    }
    #endregion

    #region ModifiedByColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedByColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn {
      get {
        return this.TypedTable.ModifiedByColumn;
      }
    }
    #endregion

    #region ModifiedBy
    private string GetModifiedByImpl() {
      // ModifiedBy mirrors CreatedBy: a non-nullable string with an 85-character attribute limit.
      return (string)GetColumnValue(this.ModifiedByColumn, typeof(String), false);
    }

    private void SetModifiedByImpl(string value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedBy"]/*' />
    [MaxTextLengthAttribute(85)]
    [DBDataTypeAttribute(typeof(String))]
    public virtual string ModifiedBy {
      get {
        string pVal;
        if (GetInterceptor<string>("ModifiedBy", new PropertyGetterCore<string>(this.GetModifiedByImpl), out pVal)) {
          return pVal;
        }
        return this.GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor<string>("ModifiedBy", value, new PropertySetterCore<string>(this.SetModifiedByImpl))) {
          this.SetModifiedByImpl(value);
        }
      }
    }
    #endregion

    #region RowVersionColumn
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RowVersionColumn"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }
    #endregion

    #region RowVersion
    private int GetRowVersionImpl() {
      // RowVersion is a non-nullable int column, declared as Int32 in both its attribute and its
      // EntityColumn.
      return (int)GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RowVersion"]/*' />
    [DBDataTypeAttribute(typeof(Int32))]
    public virtual int RowVersion {
      get {
        int pVal;
        if (GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out pVal)) {
          return pVal;
        }
        return this.GetRowVersionImpl();
      }
      set {
        // A plain column write. Nothing in this class increments the version itself.
        if (!SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl))) {
          this.SetRowVersionImpl(value);
        }
      }
    }
    #endregion

    #endregion

    #region Column static fields
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleIDEntityColumn"]/*' />
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(JobCostingRole), "RoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleTypeIDEntityColumn"]/*' />
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(JobCostingRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="OrganisationIDEntityColumn"]/*' />
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(JobCostingRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleNameEntityColumn"]/*' />
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(JobCostingRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="PrintClientNameEntityColumn"]/*' />
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(JobCostingRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="DescriptionEntityColumn"]/*' />
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(JobCostingRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RoleSettingsEntityColumn"]/*' />
    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(JobCostingRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedOnEntityColumn"]/*' />
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(JobCostingRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="CreatedByEntityColumn"]/*' />
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(JobCostingRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedOnEntityColumn"]/*' />
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(JobCostingRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="ModifiedByEntityColumn"]/*' />
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(JobCostingRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="RowVersionEntityColumn"]/*' />
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobCostingRole), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion

    #region GetTableType method
    /// <include file='EntityModelHelp.xml' path='EntityRowHelp/Members/member[@name="GetTableType"]/*' />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Returns the same table type that TypedTable casts to, so callers can obtain it without a
      // row instance.
      return typeof(JobCostingRoleDataTable);
    }
    #endregion
  }
}
