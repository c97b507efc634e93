/*
 * Holds one role row whose role type has the key 'NC', for entities that are NctsControlRole
 * objects, and exposes its columns and related entities as typed properties. Each column value is
 * read or written through the typed table's DataColumn objects, which TypedTable gets by casting
 * the row's owning table. Every getter first asks GetInterceptor for a result and runs its own
 * Impl method only when no interceptor answers; setters use SetInterceptor the same way. Relation
 * properties use EntityRelations to load child lists, a single child or a parent. The static
 * EntityColumn fields describe each column's entity type, name, CLR type and three flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// The entity class <see cref="NctsControlRoleDataRow"/> is the base class for the <see cref="NctsControlRole"/> class.
  /// </summary>
  [Serializable()]
  public abstract class NctsControlRoleDataRow : RoleBase, IRdbEntity
  {

    /// <summary>
    /// This constructor is used by the DataRowBuilder in NewRowFromBuilder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder.</param>
    protected NctsControlRoleDataRow(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='TypedTable_EntityDataRow']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsControlRoleDataTable TypedTable {
      // Every column accessor below goes through this cast, so the row must belong to an
      // NctsControlRoleDataTable; for any other table the cast throws InvalidCastException.
      get { return (NctsControlRoleDataTable)Table; }
    }

    #region GetTableType Method (1)

    /// <summary>
    /// Returns the Type of the table associated with these rows.
    /// </summary>
    /// <returns>The Type of the table associated with these rows.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // This is static, so callers can learn the table type without having a row; it must name the
      // same table class that the TypedTable cast expects.
      return typeof(NctsControlRoleDataTable);
    }

    #endregion GetTableType Method

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='SqlWhereClause']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // The filter keeps only rows whose RoleTypeID belongs to a System.RoleType row with
      // RoleTypeKey 'NC', using a subquery and not a join. The leading space lets the text be
      // appended straight after other SQL; if it is removed, the words will run together.
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'NC')))"; }
    }

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ForceSqlDistinct']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Returning false means queries for this entity are not forced to use SELECT DISTINCT; a
      // subclass can override this because the property is virtual.
      get { return false; }
    }

    /// <summary>
    /// This property defines the 1:m relationship from 
    /// NctsControlRole to AccessRights via the NctsControlRole_AccessRights relation. 
    /// </summary>
    [RelationProperty("NctsControlRole_AccessRights", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
      get {
        ReadOnlyEntityList<AccessRights> result;
        // If an interceptor handles "AccessRightses", it returns true and puts its value in
        // result; the delegate lets that interceptor call the default loader itself. Otherwise
        // GetInterceptor returns false and the next line loads the list directly.
        if (GetInterceptor("AccessRightses", delegate { return GetAccessRightsesImpl(); }, out result)) return result;
        return GetAccessRightsesImpl();
      }
    }

    /// <summary>
    /// Default loader for the 1:m AccessRights relation; it is kept apart from the property so the
    /// same code can be handed to the interceptor as a delegate.
    /// </summary>
    private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl() {
      // GetManagedChildren returns a ReadOnlyEntityList, so callers cannot add or remove
      // AccessRights items through this property.
      return GetManagedChildren<AccessRights>(EntityRelations.NctsControlRole_AccessRights);
    }

    /// <summary>
    /// This property defines the 1:1 relationship from 
    /// NctsControlRole to NctsControlRoleSetting via the NctsControlRole_NctsControlRoleSetting relation. 
    /// </summary>
    [RelationProperty("NctsControlRole_NctsControlRoleSetting", QueryDirection.ChildQuery)]
    public virtual NctsControlRoleSetting Settings {
      get {
        NctsControlRoleSetting result;
        // The interceptor key "Settings" must match the property name, because the setter and the
        // PropertyChanged event use the same string.
        if (GetInterceptor("Settings", delegate { return GetSettingsImpl(); }, out result)) return result;
        return GetSettingsImpl();
      }
      set {
        // SetSettingsImpl is passed as the default action; when SetInterceptor returns false,
        // nothing has handled the value, so the default runs here.
        if (!SetInterceptor("Settings", value, SetSettingsImpl))
          SetSettingsImpl(value);
      }
    }

    private NctsControlRoleSetting GetSettingsImpl() {
      // Unlike the list relations, a single child is loaded with GetChild and
      // PersistenceManager.DefaultQueryStrategy.
      return GetChild<NctsControlRoleSetting>(EntityRelations.NctsControlRole_NctsControlRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetSettingsImpl(NctsControlRoleSetting value) {
      // A null value sets this row's RoleID column to null. A non-null value copies the RoleID
      // column value of the given setting into this row's RoleID column, so the link is carried by
      // the key value.
      if (value == null)
        SetNull(RoleIDColumn);
      else
        SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      // The event fires after either branch has written the column, so listeners bound to
      // "Settings" read the new state.
      OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
    }
    /// <summary>
    /// This property defines the 1:m relationship from 
    /// NctsControlRole to RoleMembership via the NctsControlRole_RoleMembership relation. 
    /// </summary>
    [RelationProperty("NctsControlRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> result;
        // The list getters for AccessRightses, RoleMemberships and NctsRoleProfiles follow the
        // same steps: try the interceptor first, then fall back to GetManagedChildren.
        if (GetInterceptor("RoleMemberships", delegate { return GetRoleMembershipsImpl(); }, out result)) return result;
        return GetRoleMembershipsImpl();
      }
    }

    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      // Loads the RoleMembership children of this role through the NctsControlRole_RoleMembership
      // relation.
      return GetManagedChildren<RoleMembership>(EntityRelations.NctsControlRole_RoleMembership);
    }

    /// <summary>
    /// This property defines the 1:1 relationship from 
    /// NctsControlRole to Organisation via the Organisation_NctsControlRole relation. 
    /// </summary>
    [RelationProperty("Organisation_NctsControlRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get {
        Organisation result;
        // Organisation is the parent side of the relation (QueryDirection.ParentQuery), so it is
        // loaded with GetParent and not with GetChild.
        if (GetInterceptor("Organisation", delegate { return GetOrganisationImpl(); }, out result)) return result;
        return GetOrganisationImpl();
      }
      set {
        if (!SetInterceptor("Organisation", value, SetOrganisationImpl))
          SetOrganisationImpl(value);
      }
    }

    private Organisation GetOrganisationImpl() {
      // GetParent follows Organisation_NctsControlRole from this row's OrganisationID to one
      // Organisation, using the default query strategy.
      return GetParent<Organisation>(EntityRelations.Organisation_NctsControlRole, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetOrganisationImpl(Organisation value) {
      // Setting the organisation writes only the foreign key: null clears OrganisationID, and a
      // non-null value copies the organisation's OrganisationID column into this row.
      if (value == null)
        SetNull(OrganisationIDColumn);
      else
        SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
      // The event name "Organisation" is raised even when the value is null, so bindings update in
      // both cases.
      OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
    }

    /// <summary>
    /// This property defines the 1:1 relationship from 
    /// NctsControlRole to RoleType via the RoleType_NctsControlRole relation. 
    /// </summary>
    [RelationProperty("RoleType_NctsControlRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType result;
        if (GetInterceptor("RoleType", delegate { return GetRoleTypeImpl(); }, out result)) return result;
        // RoleType is the parent of this role. Its key column also drives SqlWhereClause, so a row
        // that points at a role type without the key 'NC' does not match this entity's filter.
        return GetRoleTypeImpl();
      }
      set {
        if (!SetInterceptor("RoleType", value, SetRoleTypeImpl))
          SetRoleTypeImpl(value);
      }
    }

    private RoleType GetRoleTypeImpl() {
      // Loads the parent RoleType through RoleType_NctsControlRole and the default query strategy.
      return GetParent<RoleType>(EntityRelations.RoleType_NctsControlRole, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRoleTypeImpl(RoleType value) {
      // A null value clears RoleTypeID, which is nullable here. A non-null value copies the role
      // type's RoleTypeID into this row, and the event on the next step fires in both cases.
      if (value == null)
        SetNull(RoleTypeIDColumn);
      else
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }

    /// <summary>
    /// This property defines the 1:m relationship from 
    /// NctsControlRole to NctsRoleProfile via the NctsControlRole_NctsRoleProfile relation. 
    /// </summary>
    [RelationProperty("NctsControlRole_NctsRoleProfile", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsRoleProfile> NctsRoleProfiles {
      get {
        ReadOnlyEntityList<NctsRoleProfile> result;
        if (GetInterceptor("NctsRoleProfiles", delegate { return GetNctsRoleProfilesImpl(); }, out result)) return result;
        return GetNctsRoleProfilesImpl();
      }
    }

    private ReadOnlyEntityList<NctsRoleProfile> GetNctsRoleProfilesImpl() {
      // Loads the NctsRoleProfile children through NctsControlRole_NctsRoleProfile as a read-only
      // managed list.
      return GetManagedChildren<NctsRoleProfile>(EntityRelations.NctsControlRole_NctsRoleProfile);
    }
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn {
      // Each column property only forwards to the typed table's cached DataColumn, so it is valid
      // only while the row is attached to its table.
      get { return TypedTable.RoleIDColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get { 
        Guid result;
        // RoleID has a getter only, so the row exposes no setter for its key value; only
        // SetSettingsImpl writes RoleIDColumn here.
        if (GetInterceptor("RoleID", delegate { return GetRoleIDImpl(); }, out result)) return result;
        return GetRoleIDImpl();
      }
    }

    private Guid GetRoleIDImpl() {
      // The third argument false goes with a non-nullable Guid cast, which matches the
      // RoleIDEntityColumn declaration with a first flag of false. Other getters pass true where
      // the property type can hold null (Guid? or string) and the EntityColumn flag is true.
      return (Guid)GetColumnValue(RoleIDColumn, typeof( Guid ), false);
    }
  
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal virtual DataColumn RoleTypeIDColumn {
      // RoleTypeID and its column are protected internal, so code outside the assembly and
      // subclasses changes the role type through the RoleType relation property.
      get { return TypedTable.RoleTypeIDColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(Guid))]
    protected internal virtual Guid? RoleTypeID {
      get { 
        Guid? result;
        // Guid? lets a database null come back as null and not as Guid.Empty.
        if (GetInterceptor("RoleTypeID", delegate { return GetRoleTypeIDImpl(); }, out result)) return result;
        return GetRoleTypeIDImpl();
      }
      set {
        // The fallback writes the column directly, which has the same effect as SetRoleTypeIDImpl.
        // Unlike the RoleType relation setter, this path raises no PropertyChanged event of its
        // own.
        if (!SetInterceptor("RoleTypeID", value, SetRoleTypeIDImpl))
        SetColumnValue(RoleTypeIDColumn, value);
      }
    }

    private Guid? GetRoleTypeIDImpl() {
      // Passing true allows a null column value, and the cast to Guid? turns it into a null
      // result.
      return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof( Guid ), true);
    }
    private void SetRoleTypeIDImpl(Guid? value) {
      SetColumnValue(RoleTypeIDColumn,  value );
    }
  
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn {
      get { return TypedTable.OrganisationIDColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID {
      get { 
        Guid result;
        if (GetInterceptor("OrganisationID", delegate { return GetOrganisationIDImpl(); }, out result)) return result;
        // OrganisationID is the same column that the Organisation relation setter writes, so
        // setting either property changes the value the other one reads.
        return GetOrganisationIDImpl();
      }
      set {
        if (!SetInterceptor("OrganisationID", value, SetOrganisationIDImpl))
        SetColumnValue(OrganisationIDColumn, value);
      }
    }

    private Guid GetOrganisationIDImpl() {
      // The value is cast to a non-nullable Guid with the nullable flag false, which matches
      // OrganisationIDEntityColumn.
      return (Guid)GetColumnValue(OrganisationIDColumn, typeof( Guid ), false);
    }
    private void SetOrganisationIDImpl(Guid value) {
      SetColumnValue(OrganisationIDColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn {
      get { return TypedTable.PrintClientNameColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(string)), MaxTextLength(50)]
    public virtual string PrintClientName {
      get { 
        string result;
        // The string getters for PrintClientName, Description and RoleSettings pass true, so they
        // can return null. CreatedBy and ModifiedBy pass false.
        if (GetInterceptor("PrintClientName", delegate { return GetPrintClientNameImpl(); }, out result)) return result;
        return GetPrintClientNameImpl();
      }
      set {
        if (!SetInterceptor("PrintClientName", value, SetPrintClientNameImpl))
        SetColumnValue(PrintClientNameColumn, value);
      }
    }

    private string GetPrintClientNameImpl() {
      // MaxTextLength(50) on the property records the column width; this getter and the setter do
      // not check the length themselves.
      return (string)GetColumnValue(PrintClientNameColumn, typeof( string ), true);
    }
    private void SetPrintClientNameImpl(string value) {
      SetColumnValue(PrintClientNameColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(string)), MaxTextLength(300)]
    public virtual string Description {
      get { 
        string result;
        if (GetInterceptor("Description", delegate { return GetDescriptionImpl(); }, out result)) return result;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor("Description", value, SetDescriptionImpl))
        SetColumnValue(DescriptionColumn, value);
      }
    }

    private string GetDescriptionImpl() {
      // Description allows up to 300 characters by its attribute and may be null.
      return (string)GetColumnValue(DescriptionColumn, typeof( string ), true);
    }
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn {
      get { return TypedTable.RoleSettingsColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(string)), MaxTextLength(0x3FFFFFFF)]
    public virtual string RoleSettings {
      get { 
        string result;
        if (GetInterceptor("RoleSettings", delegate { return GetRoleSettingsImpl(); }, out result)) return result;
        // RoleSettings has MaxTextLength 0x3FFFFFFF, which is 1,073,741,823 characters, far larger
        // than the other text columns here.
        return GetRoleSettingsImpl();
      }
      set {
        if (!SetInterceptor("RoleSettings", value, SetRoleSettingsImpl))
        SetColumnValue(RoleSettingsColumn, value);
      }
    }

    private string GetRoleSettingsImpl() {
      // The value is returned as stored text; this getter does not parse it into
      // NctsControlRoleSetting objects.
      return (string)GetColumnValue(RoleSettingsColumn, typeof( string ), true);
    }
    private void SetRoleSettingsImpl(string value) {
      SetColumnValue(RoleSettingsColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { 
        DateTime result;
        if (GetInterceptor("CreatedOn", delegate { return GetCreatedOnImpl(); }, out result)) return result;
        // CreatedOn is a non-nullable DateTime, so the getter casts with the nullable flag false,
        // in line with CreatedOnEntityColumn.
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
        SetColumnValue(CreatedOnColumn, value);
      }
    }

    private DateTime GetCreatedOnImpl() {
      // A null in this column cannot be cast to DateTime, so rows are expected to carry a value.
      return (DateTime)GetColumnValue(CreatedOnColumn, typeof( DateTime ), false);
    }
    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(string)), MaxTextLength(85)]
    public virtual string CreatedBy {
      get { 
        string result;
        if (GetInterceptor("CreatedBy", delegate { return GetCreatedByImpl(); }, out result)) return result;
        // CreatedBy is limited to 85 characters by its attribute and is read with the nullable
        // flag false.
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl))
        SetColumnValue(CreatedByColumn, value);
      }
    }

    private string GetCreatedByImpl() {
      return (string)GetColumnValue(CreatedByColumn, typeof( string ), false);
    }
    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get { 
        DateTime result;
        if (GetInterceptor("ModifiedOn", delegate { return GetModifiedOnImpl(); }, out result)) return result;
        // ModifiedOn follows the same non-nullable DateTime pattern as CreatedOn.
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
        SetColumnValue(ModifiedOnColumn, value);
      }
    }

    private DateTime GetModifiedOnImpl() {
      return (DateTime)GetColumnValue(ModifiedOnColumn, typeof( DateTime ), false);
    }
    private void SetModifiedOnImpl(DateTime value) {
      SetColumnValue(ModifiedOnColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get { return TypedTable.ModifiedByColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(string)), MaxTextLength(85)]
    public virtual string ModifiedBy {
      get { 
        string result;
        if (GetInterceptor("ModifiedBy", delegate { return GetModifiedByImpl(); }, out result)) return result;
        // ModifiedBy has the same 85-character limit and non-nullable read as CreatedBy.
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl))
        SetColumnValue(ModifiedByColumn, value);
      }
    }

    private string GetModifiedByImpl() {
      return (string)GetColumnValue(ModifiedByColumn, typeof( string ), false);
    }
    private void SetModifiedByImpl(string value) {
      SetColumnValue(ModifiedByColumn,  value );
    }
  

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DbDataTypeAttribute']/*" />
    [DBDataType(typeof(Int32))]
    public virtual int RowVersion {
      get { 
        int result;
        if (GetInterceptor("RowVersion", delegate { return GetRowVersionImpl(); }, out result)) return result;
        // RowVersion is a plain int column with public get and set; no increment happens in this
        // class.
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor("RowVersion", value, SetRowVersionImpl))
        SetColumnValue(RowVersionColumn, value);
      }
    }

    private int GetRowVersionImpl() {
      // The value is cast to int with the nullable flag false, which matches
      // RowVersionEntityColumn declared with typeof(int).
      return (int)GetColumnValue(RowVersionColumn, typeof( Int32 ), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn,  value );
    }
  
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn RoleIDEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "RoleID", typeof(Guid), false, true, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn RoleTypeIDEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "RoleTypeID", typeof(Guid), true, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn OrganisationIDEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "OrganisationID", typeof(Guid), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn RoleNameEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "RoleName", typeof(string), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn PrintClientNameEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "PrintClientName", typeof(string), true, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn DescriptionEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "Description", typeof(string), true, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn RoleSettingsEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "RoleSettings", typeof(string), true, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn CreatedOnEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "CreatedOn", typeof(DateTime), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn CreatedByEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "CreatedBy", typeof(string), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn ModifiedOnEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "ModifiedOn", typeof(DateTime), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn ModifiedByEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "ModifiedBy", typeof(string), false, false, false);
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='ColumnEntityColumn']/*" />
    public static readonly EntityColumn RowVersionEntityColumn =
        new EntityColumn(typeof(NctsControlRole), "RowVersion", typeof(int), false, false, false);

  }
}
