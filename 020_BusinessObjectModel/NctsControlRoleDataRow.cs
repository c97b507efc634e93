using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a NctsControlRole entity row.
  /// <para>Use this class to set the values of existing or new <see cref="NctsControlRole"/> rows directly,</para>
  /// <para>Each property corresponds to a column of the underlying data table.</para>
  /// </summary>
  [Serializable]
  public abstract class NctsControlRoleDataRow : RoleBase, IRdbEntity {

    #region RowBase members

    /// <summary>
    /// DataRow constructor, called when a new DataRow is created. Creates a NctsControlRole domain object.
    /// </summary>
    /// <param name="pRowBuilder">The initial builder for this row.</param>
    protected NctsControlRoleDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Gets the strongly typed table associated with this domain object.
    /// </summary>
    /// <value>The table this row belongs to.</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsControlRoleDataTable TypedTable { get { return (NctsControlRoleDataTable) Table; } }

    /// <summary>
    /// Gets the type of the table associated with this row.
    /// </summary>
    /// <returns>The type of the table associated with this row.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsControlRoleDataTable); }

    /// <summary>
    /// Gets the default where clause to use when building a query against the underlying table
    /// referenced by <see cref="NctsControlRoleDataRow.TypedTable"/>.
    /// </summary>
    /// <value>The default where clause or <see cref="String.Empty"/> if none.</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual String SqlWhereClause {
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'NC')))"; }
    }

    /// <summary>
    /// For certain queries, such as a join across multiple roots, it is necessary to override the 
    /// distinct attribute provided by the query.
    /// </summary>
    /// <value><c>true</c> if the distinct property is to be forced; otherwise, <c>false</c>.</value>
    /// <remarks>Do not use this feature unless you understand the sql implications.</remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    #endregion

    #region Children

    /// <summary>
    /// Returns list of AccessRights related to this NctsControlRole.
    /// </summary>
    [RelationProperty("NctsControlRole_AccessRight", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRight> AccessRights {
      get {
        ReadOnlyEntityList<AccessRight> val;
        if (GetInterceptor("AccessRights", () => GetAccessRightsImpl(), out val)) return val;
        return GetAccessRightsImpl();
      }
    }

    private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      return GetManagedChildren<AccessRight>(EntityRelations.NctsControlRole_AccessRight);
    }

    /// <summary>
    /// Returns list of NctsControlRoleSettings related to this NctsControlRole.
    /// </summary>
    [RelationProperty("NctsControlRole_NctsControlRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsControlRoleSetting> Settings {
      get {
        ReadOnlyEntityList<NctsControlRoleSetting> val;
        if (GetInterceptor("Settings", () => GetSettingsImpl(), out val)) return val;
        return GetSettingsImpl();
      }
    }

    private ReadOnlyEntityList<NctsControlRoleSetting> GetSettingsImpl() {
      return GetManagedChildren<NctsControlRoleSetting>(EntityRelations.NctsControlRole_NctsControlRoleSetting);
    }

    /// <summary>
    /// Returns list of RoleMemberships related to this NctsControlRole.
    /// </summary>
    [RelationProperty("NctsControlRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> val;
        if (GetInterceptor("RoleMemberships", () => GetRoleMembershipsImpl(), out val)) return val;
        return GetRoleMembershipsImpl();
      }
    }

    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      return GetManagedChildren<RoleMembership>(EntityRelations.NctsControlRole_RoleMembership);
    }

    /// <summary>
    /// Returns related RoleType
    /// </summary>
    [RelationProperty("RoleType_NctsControlRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType val;
        if (GetInterceptor("RoleType", () => GetRoleTypeImpl(), out val)) return val;
        return GetRoleTypeImpl();
      }
      set {
        if (!SetInterceptor("RoleType", value, val => SetRoleTypeImpl(val))) SetRoleTypeImpl(value);
      }
    }

    private RoleType GetRoleTypeImpl() {
      return GetParent<RoleType>(EntityRelations.RoleType_NctsControlRole, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRoleTypeImpl(RoleType value) {
      if ((object)value == null) {
        SetNull(RoleTypeIDColumn);
      } else {
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }

    /// <summary>
    /// Returns list of NctsRoleProfiles related to this NctsControlRole.
    /// </summary>
    [RelationProperty("NctsControlRole_NctsRoleProfile", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsRoleProfile> NctsRoleProfiles {
      get {
        ReadOnlyEntityList<NctsRoleProfile> val;
        if (GetInterceptor("NctsRoleProfiles", () => GetNctsRoleProfilesImpl(), out val)) return val;
        return GetNctsRoleProfilesImpl();
      }
    }

    private ReadOnlyEntityList<NctsRoleProfile> GetNctsRoleProfilesImpl() {
      return GetManagedChildren<NctsRoleProfile>(EntityRelations.NctsControlRole_NctsRoleProfile);
    }
    #endregion

    #region Properties

    /// <summary>Gets the NctsControlRoleID column.</summary>
    /// <returns>The NctsControlRoleID column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsControlRoleIDColumn { get { return this.TypedTable.NctsControlRoleIDColumn; } }

    /// <summary>Gets the NctsControlRoleID.</summary>
    /// <value>The NctsControlRoleID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsControlRoleID {
      get {
        Guid val;
        if (GetInterceptor("NctsControlRoleID", () => GetNctsControlRoleIDImpl(), out val)) return val;
        return GetNctsControlRoleIDImpl();
      }
    }

    private Guid GetNctsControlRoleIDImpl() {
      return (Guid) GetColumnValue(NctsControlRoleIDColumn, typeof(Guid), false);
    }

    /// <summary>Gets the RoleTypeID column.</summary>
    /// <returns>The RoleTypeID column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleTypeIDColumn { get { return this.TypedTable.RoleTypeIDColumn; } }

    /// <summary>Gets or sets the RoleTypeID.</summary>
    /// <value>The RoleTypeID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid? RoleTypeID {
      get {
        Guid? val;
        if (GetInterceptor("RoleTypeID", () => GetRoleTypeIDImpl(), out val)) return val;
        return GetRoleTypeIDImpl();
      }
      set {
        if (!SetInterceptor("RoleTypeID", value, val => SetRoleTypeIDImpl(val))) SetRoleTypeIDImpl(value);
      }
    }

    private Guid? GetRoleTypeIDImpl() {
      return (Guid?) GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
    }

    private void SetRoleTypeIDImpl(Guid? value) {
      SetColumnValue(RoleTypeIDColumn, value);
    }

    /// <summary>Gets the OrganisationID column.</summary>
    /// <returns>The OrganisationID column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return this.TypedTable.OrganisationIDColumn; } }

    /// <summary>Gets or sets the OrganisationID.</summary>
    /// <value>The OrganisationID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID {
      get {
        Guid val;
        if (GetInterceptor("OrganisationID", () => GetOrganisationIDImpl(), out val)) return val;
        return GetOrganisationIDImpl();
      }
      set {
        if (!SetInterceptor("OrganisationID", value, val => SetOrganisationIDImpl(val))) SetOrganisationIDImpl(value);
      }
    }

    private Guid GetOrganisationIDImpl() {
      return (Guid) GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
    }

    private void SetOrganisationIDImpl(Guid value) {
      SetColumnValue(OrganisationIDColumn, value);
    }

    /// <summary>Gets the RoleName column.</summary>
    /// <returns>The RoleName column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleNameColumn { get { return this.TypedTable.RoleNameColumn; } }

    /// <summary>Gets or sets the RoleName.</summary>
    /// <value>The RoleName.</value>
    [DBDataType(typeof(String)), MaxTextLength(50)]
    public virtual String RoleName {
      get {
        String val;
        if (GetInterceptor("RoleName", () => GetRoleNameImpl(), out val)) return val;
        return GetRoleNameImpl();
      }
      set {
        if (!SetInterceptor("RoleName", value, val => SetRoleNameImpl(val))) SetRoleNameImpl(value);
      }
    }

    private String GetRoleNameImpl() {
      return (String) GetColumnValue(RoleNameColumn, typeof(String), false);
    }

    private void SetRoleNameImpl(String value) {
      SetColumnValue(RoleNameColumn, value);
    }

    /// <summary>Gets the PrintClientName column.</summary>
    /// <returns>The PrintClientName column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn { get { return this.TypedTable.PrintClientNameColumn; } }

    /// <summary>Gets or sets the PrintClientName.</summary>
    /// <value>The PrintClientName.</value>
    [DBDataType(typeof(String)), MaxTextLength(50)]
    public virtual String PrintClientName {
      get {
        String val;
        if (GetInterceptor("PrintClientName", () => GetPrintClientNameImpl(), out val)) return val;
        return GetPrintClientNameImpl();
      }
      set {
        if (!SetInterceptor("PrintClientName", value, val => SetPrintClientNameImpl(val))) SetPrintClientNameImpl(value);
      }
    }

    private String GetPrintClientNameImpl() {
      return (String) GetColumnValue(PrintClientNameColumn, typeof(String), true);
    }

    private void SetPrintClientNameImpl(String value) {
      SetColumnValue(PrintClientNameColumn, value);
    }

    /// <summary>Gets the Description column.</summary>
    /// <returns>The Description column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return this.TypedTable.DescriptionColumn; } }

    /// <summary>Gets or sets the Description.</summary>
    /// <value>The Description.</value>
    [DBDataType(typeof(String)), MaxTextLength(300)]
    public virtual String Description {
      get {
        String val;
        if (GetInterceptor("Description", () => GetDescriptionImpl(), out val)) return val;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor("Description", value, val => SetDescriptionImpl(val))) SetDescriptionImpl(value);
      }
    }

    private String GetDescriptionImpl() {
      return (String) GetColumnValue(DescriptionColumn, typeof(String), true);
    }

    private void SetDescriptionImpl(String value) {
      SetColumnValue(DescriptionColumn, value);
    }

    /// <summary>Gets the RoleSettings column.</summary>
    /// <returns>The RoleSettings column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn { get { return this.TypedTable.RoleSettingsColumn; } }

    /// <summary>Gets or sets the RoleSettings.</summary>
    /// <value>The RoleSettings.</value>
    [DBDataType(typeof(String)), MaxTextLength(1073741823)]
    public virtual String RoleSettings {
      get {
        String val;
        if (GetInterceptor("RoleSettings", () => GetRoleSettingsImpl(), out val)) return val;
        return GetRoleSettingsImpl();
      }
      set {
        if (!SetInterceptor("RoleSettings", value, val => SetRoleSettingsImpl(val))) SetRoleSettingsImpl(value);
      }
    }

    private String GetRoleSettingsImpl() {
      return (String) GetColumnValue(RoleSettingsColumn, typeof(String), true);
    }

    private void SetRoleSettingsImpl(String value) {
      SetColumnValue(RoleSettingsColumn, value);
    }

    /// <summary>Gets the CreatedOn column.</summary>
    /// <returns>The CreatedOn column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return this.TypedTable.CreatedOnColumn; } }

    /// <summary>Gets or sets the CreatedOn.</summary>
    /// <value>The CreatedOn.</value>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime val;
        if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out val)) return val;
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor("CreatedOn", value, val => SetCreatedOnImpl(val))) SetCreatedOnImpl(value);
      }
    }

    private DateTime GetCreatedOnImpl() {
      return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }

    /// <summary>Gets the CreatedBy column.</summary>
    /// <returns>The CreatedBy column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return this.TypedTable.CreatedByColumn; } }

    /// <summary>Gets or sets the CreatedBy.</summary>
    /// <value>The CreatedBy.</value>
    [DBDataType(typeof(String)), MaxTextLength(85)]
    public virtual String CreatedBy {
      get {
        String val;
        if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out val)) return val;
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor("CreatedBy", value, val => SetCreatedByImpl(val))) SetCreatedByImpl(value);
      }
    }

    private String GetCreatedByImpl() {
      return (String) GetColumnValue(CreatedByColumn, typeof(String), false);
    }

    private void SetCreatedByImpl(String value) {
      SetColumnValue(CreatedByColumn, value);
    }

    /// <summary>Gets the ModifiedOn column.</summary>
    /// <returns>The ModifiedOn column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return this.TypedTable.ModifiedOnColumn; } }

    /// <summary>Gets or sets the ModifiedOn.</summary>
    /// <value>The ModifiedOn.</value>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get {
        DateTime val;
        if (GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out val)) return val;
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor("ModifiedOn", value, val => SetModifiedOnImpl(val))) SetModifiedOnImpl(value);
      }
    }

    private DateTime GetModifiedOnImpl() {
      return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
    }

    private void SetModifiedOnImpl(DateTime value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    /// <summary>Gets the ModifiedBy column.</summary>
    /// <returns>The ModifiedBy column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return this.TypedTable.ModifiedByColumn; } }

    /// <summary>Gets or sets the ModifiedBy.</summary>
    /// <value>The ModifiedBy.</value>
    [DBDataType(typeof(String)), MaxTextLength(85)]
    public virtual String ModifiedBy {
      get {
        String val;
        if (GetInterceptor("ModifiedBy", () => GetModifiedByImpl(), out val)) return val;
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor("ModifiedBy", value, val => SetModifiedByImpl(val))) SetModifiedByImpl(value);
      }
    }

    private String GetModifiedByImpl() {
      return (String) GetColumnValue(ModifiedByColumn, typeof(String), false);
    }

    private void SetModifiedByImpl(String value) {
      SetColumnValue(ModifiedByColumn, value);
    }

    /// <summary>Gets the RowVersion column.</summary>
    /// <returns>The RowVersion column.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }

    /// <summary>Gets or sets the RowVersion.</summary>
    /// <value>The RowVersion.</value>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int val;
        if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out val)) return val;
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor("RowVersion", value, val => SetRowVersionImpl(val))) SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl() {
      return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion

    #region Statics
    /// <summary>Static NctsControlRoleIDEntityColumn.</summary>
    public static readonly EntityColumn NctsControlRoleIDEntityColumn = new EntityColumn(typeof(NctsControlRole), "NctsControlRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static RoleTypeIDEntityColumn.</summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(NctsControlRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static OrganisationIDEntityColumn.</summary>
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(NctsControlRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static RoleNameEntityColumn.</summary>
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(NctsControlRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static PrintClientNameEntityColumn.</summary>
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(NctsControlRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static DescriptionEntityColumn.</summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsControlRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static RoleSettingsEntityColumn.</summary>
    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(NctsControlRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static CreatedOnEntityColumn.</summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsControlRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static CreatedByEntityColumn.</summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsControlRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static ModifiedOnEntityColumn.</summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsControlRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static ModifiedByEntityColumn.</summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsControlRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>Static RowVersionEntityColumn.</summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsControlRole), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
