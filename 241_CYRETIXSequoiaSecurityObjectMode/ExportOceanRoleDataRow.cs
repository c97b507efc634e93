/*
 * Maps one role row, limited to a single role type, onto typed properties, and adds a settings
 * object that links badges to that role. Every typed property and relation goes through the same
 * pattern: the accessor first offers the call to GetInterceptor or SetInterceptor with the
 * property name and a private Impl delegate, and only if that returns false does it call the Impl
 * itself. The Impl methods read and write columns of the containing ExportOceanRoleDataTable, or
 * resolve related rows through EntityRelations. ExportOceanRoleSetting keeps badge links as
 * ExportOceanRoleBadge join rows, and it creates and clones itself through CyretixBusinessObject
 * in the owning persistence manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportOceanRole
  /// <summary>
  /// Abstract typed row for this role kind. Column accessors cast this.Table to
  /// ExportOceanRoleDataTable, so an instance only works while it belongs to a table of that type;
  /// any other table makes TypedTable throw an InvalidCastException. The static EntityColumn fields
  /// describe each column for the persistence layer independently of any row instance.
  /// </summary>
  [Serializable]
  public abstract class ExportOceanRoleDataRow : RoleBase, IRdbEntity {
    #region Construction and Cloning
    /// <summary>
    /// Creates new ExportOceanRoleDataRow.
    /// </summary>
    protected ExportOceanRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion  // Construction and Cloning

    #region Public Members

    #region TypedTable
    /// <summary>
    /// Gets the containing DataTable.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ExportOceanRoleDataTable TypedTable { get { return (ExportOceanRoleDataTable)this.Table; } }
 
    #endregion TypedTable

    #region GetTableType()
    /// <summary>
    /// Returns the type of the table associated with this class.
    /// </summary> 
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      // Declared with new, so it hides the base GetTableType; a caller that goes through the base
      // type statically gets the base table type instead.
      return typeof(ExportOceanRoleDataTable);
    }
    #endregion //GetTableType()

    #region SQL Additions
    /// <summary>
    /// The filter keeps rows whose RoleTypeID belongs to the System.RoleType row keyed 'EO', which
    /// separates this role kind from others stored in the same table. Because the property is
    /// virtual, a subclass that overrides it changes which rows every query for this type returns.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        /*
        A sql where clause which can be applied to the query to filter out more query results. Can be useful
        when the same table is used to underpin two different business classes. Just set the where clause for
        each business class's DataItem class and you'll be already for action.
        */ 

        return
          @" (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'EO')))";
      }
    }

    /// <summary>
    /// Returns false here, so queries are built without DISTINCT unless a subclass overrides this
    /// property.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        /*
        This property can be overridden to force all SQL SELECT statement to be
        created with the DISTINCT modifier. This still enforces uniqueness in results when left
        joins are setup as part of the query path for an outer (combined) query.
        */
        return false;
      }
    }
    #endregion // SQL Additions

    #region Children

    /// <summary>
    /// Read-only child collection; the attribute names the relation and marks it as a
    /// child-direction query.
    /// </summary>
    [RelationProperty("ExportOceanRole_AccessRights", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
      get {
        ReadOnlyEntityList<AccessRights> result;
        // GetInterceptor gets the property name and the Impl delegate; when it returns true, its
        // out result is returned as is, otherwise the Impl runs directly. Every accessor in this
        // class follows the same shape.
        if (this.GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses", _getAccessRightsesImpl, out result)) {
          return result;
        } else {
           return _getAccessRightsesImpl();
        }
      }
    }

    /// <summary>
    /// GetManagedChildren resolves the AccessRights rows through the ExportOceanRole_AccessRights
    /// relation; no query strategy is passed, unlike the single-row lookups below.
    /// </summary>
    private ReadOnlyEntityList<AccessRights> _getAccessRightsesImpl() {
      return GetManagedChildren<AccessRights>(EntityRelations.ExportOceanRole_AccessRights);
    }

    /// <summary>
    /// A single child rather than a list. Its setter writes this row's own RoleID column, so the
    /// relation is keyed on the shared RoleID.
    /// </summary>
    [RelationProperty("ExportOceanRole_ExportOceanRoleSetting", QueryDirection.ChildQuery)]
    public virtual ExportOceanRoleSetting Settings {
      get {
        ExportOceanRoleSetting result;
        if (this.GetInterceptor<ExportOceanRoleSetting>("Settings", _getSettingsImpl, out result)) {
          return result;
        } else {
           return _getSettingsImpl();
        }
      }
      set {
        if (!this.SetInterceptor<ExportOceanRoleSetting>("Settings", value, _setSettingsImpl))
          _setSettingsImpl(value);
      }
    }


    private ExportOceanRoleSetting _getSettingsImpl() {
      // GetChild with the default query strategy returns the one settings row related through
      // ExportOceanRole_ExportOceanRoleSetting.
      return this.GetChild<ExportOceanRoleSetting>(EntityRelations.ExportOceanRole_ExportOceanRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A null value clears this row's RoleID column. Otherwise SetColumnValue takes the key from
    /// the settings row's RoleIDColumn and writes it into this row's RoleIDColumn.
    /// </summary>
    private void _setSettingsImpl(ExportOceanRoleSetting value) {
      if (value == null)
        this.SetNull(RoleIDColumn);
      else
        SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      // Raised after either branch, so listeners see the change even when the value was null; it
      // fires only when this Impl actually runs.
      this.OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
    }

    [RelationProperty("ExportOceanRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> result;
        if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", _getRoleMembershipsImpl, out result)) {
          return result;
        } else {
           return _getRoleMembershipsImpl();
        }
      }
    }

    private ReadOnlyEntityList<RoleMembership> _getRoleMembershipsImpl() {
      return GetManagedChildren<RoleMembership>(EntityRelations.ExportOceanRole_RoleMembership);
    }
    #endregion  // Children

    #region Parents

    /// <summary>
    /// Parent relation. The setter copies the parent's OrganisationID into this row, so assigning
    /// an Organisation and assigning OrganisationID change the same column.
    /// </summary>
    [RelationProperty("Organisation_ExportOceanRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get {
        Organisation result;
        if (this.GetInterceptor<Organisation>("Organisation", _getOrganisationImpl, out result)) {
          return result;
        } else {
           return _getOrganisationImpl();
        }
      }
      set {
        if (!this.SetInterceptor<Organisation>("Organisation", value, _setOrganisationImpl))
          _setOrganisationImpl(value);
      }
    }


    private Organisation _getOrganisationImpl() {
      // GetParent looks up the Organisation through the Organisation_ExportOceanRole relation
      // using the default query strategy.
      return this.GetParent<Organisation>(EntityRelations.Organisation_ExportOceanRole, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A null organisation sets OrganisationID to null, even though that column's getter reads it
    /// as a non-nullable Guid; the PropertyChanged name is "Organisation", not the column name.
    /// </summary>
    private void _setOrganisationImpl(Organisation value) {
      if (value == null)
        this.SetNull(OrganisationIDColumn);
      else
        SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
    }

    /// <summary>
    /// The RoleType parent relation. It is the public way to reach RoleTypeID, which itself is only
    /// protected internal.
    /// </summary>
    [RelationProperty("RoleType_ExportOceanRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType result;
        if (this.GetInterceptor<RoleType>("RoleType", _getRoleTypeImpl, out result)) {
          return result;
        } else {
           return _getRoleTypeImpl();
        }
      }
      set {
        if (!this.SetInterceptor<RoleType>("RoleType", value, _setRoleTypeImpl))
          _setRoleTypeImpl(value);
      }
    }


    private RoleType _getRoleTypeImpl() {
      // Resolves the parent RoleType row through the RoleType_ExportOceanRole relation with the
      // default query strategy.
      return this.GetParent<RoleType>(EntityRelations.RoleType_ExportOceanRole, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears RoleTypeID. Otherwise the parent's RoleTypeID is copied in, which decides
    /// whether the row still matches the SqlWhereClause filter.
    /// </summary>
    private void _setRoleTypeImpl(RoleType value) {
      if (value == null)
        this.SetNull(RoleTypeIDColumn);
      else
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }
    #endregion  // Parents

    #region RoleID
    /// <summary>
    /// RoleID Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn { get { return TypedTable.RoleIDColumn; } }

    /// <summary>
    /// Read-only: there is no setter, so RoleID changes only through the Settings setter or direct
    /// column access.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("RoleID", _getRoleIDImpl, out result)) {
          return result;
        } else {
           return _getRoleIDImpl();
        }
      }
    }

    private System.Guid _getRoleIDImpl() {
      // The false argument goes with the non-nullable Guid cast, unlike the nullable columns,
      // which pass true.
      return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
    }
    

    /// <summary>
    /// This is the one EntityColumn here whose second flag is true; its first flag, false, matches
    /// the false allow-null argument used by the getter.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleID" , typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    #endregion //RoleID

    #region RoleTypeID
    /// <summary>
    /// RoleTypeID Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected internal virtual DataColumn RoleTypeIDColumn { get { return TypedTable.RoleTypeIDColumn; } }

    /// <summary>
    /// Nullable Guid exposed as protected internal only. Outside code changes it through the
    /// RoleType relation instead.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    protected internal virtual System.Guid? RoleTypeID {
      get {
        System.Guid? result;
        if (this.GetInterceptor<System.Guid?>("RoleTypeID", _getRoleTypeIDImpl, out result)) {
          return result;
        } else {
           return _getRoleTypeIDImpl();
        }
      }
      set {
        if (!this.SetInterceptor<System.Guid?>("RoleTypeID", value, _setRoleTypeIDImpl))
          _setRoleTypeIDImpl(value);
      }
    }

    private System.Guid? _getRoleTypeIDImpl() {
      // Passes true and casts to Guid?, so a missing role type comes back as null rather than
      // failing the cast.
      return (System.Guid?)GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true);
    }

    private void _setRoleTypeIDImpl(System.Guid? value) {
      // Writes the raw value with no PropertyChanged call here, unlike the relation setters, which
      // raise one.
      SetColumnValue(RoleTypeIDColumn, value);
    }

    /// <summary>
    /// Its first flag is true, matching the nullable getter above.
    /// </summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleTypeID" , typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion //RoleTypeID

    #region OrganisationID
    /// <summary>
    /// OrganisationID Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn { get { return TypedTable.OrganisationIDColumn; } }

    /// <summary>
    /// Non-nullable Guid holding the same column the Organisation relation writes.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("OrganisationID", _getOrganisationIDImpl, out result)) {
          return result;
        } else {
           return _getOrganisationIDImpl();
        }
      }
      set {
        if (!this.SetInterceptor<System.Guid>("OrganisationID", value, _setOrganisationIDImpl))
          _setOrganisationIDImpl(value);
      }
    }

    private System.Guid _getOrganisationIDImpl() {
      // Reads with allow-null false and casts to Guid, so a row whose OrganisationID is null
      // cannot be read back through this property.
      return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false);
    }

    private void _setOrganisationIDImpl(System.Guid value) {
      SetColumnValue(OrganisationIDColumn, value);
    }

    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "OrganisationID" , typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //OrganisationID

    #region RoleName
    /// <summary>
    /// RoleName has only entity-column metadata here, with no typed accessor in this class.
    /// </summary>
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleName" , typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //RoleName

    #region PrintClientName
    /// <summary>
    /// PrintClientName Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn { get { return TypedTable.PrintClientNameColumn; } }

    /// <summary>
    /// MaxTextLength caps PrintClientName at 50 characters as declared metadata; the setter itself
    /// does not check the length.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual string PrintClientName {
      get {
        string result;
        if (this.GetInterceptor<string>("PrintClientName", _getPrintClientNameImpl, out result)) {
          return result;
        } else {
           return _getPrintClientNameImpl();
        }
      }
      set {
        if (!this.SetInterceptor<string>("PrintClientName", value, _setPrintClientNameImpl))
          _setPrintClientNameImpl(value);
      }
    }

    private string _getPrintClientNameImpl() {
      // Passes true, so a null column reads back as a null string.
      return (string)GetColumnValue(PrintClientNameColumn, typeof(System.String), true);
    }

    private void _setPrintClientNameImpl(string value) {
      SetColumnValue(PrintClientNameColumn, value);
    }

    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ExportOceanRole), "PrintClientName" , typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion //PrintClientName

    #region Description
    /// <summary>
    /// Description Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    /// <summary>
    /// Description is declared with a 300-character maximum and is nullable, like PrintClientName.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(System.String))]
    public virtual string Description {
      get {
        string result;
        if (this.GetInterceptor<string>("Description", _getDescriptionImpl, out result)) {
          return result;
        } else {
           return _getDescriptionImpl();
        }
      }
      set {
        if (!this.SetInterceptor<string>("Description", value, _setDescriptionImpl))
          _setDescriptionImpl(value);
      }
    }

    private string _getDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(System.String), true);
    }

    private void _setDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ExportOceanRole), "Description" , typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion //Description

    #region RoleSettings
    /// <summary>
    /// RoleSettings Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn { get { return TypedTable.RoleSettingsColumn; } }

    /// <summary>
    /// RoleSettings is a nullable string column; it is stored separately from the Settings child
    /// relation above.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(System.String))]
    public virtual string RoleSettings {
      get {
        string result;
        if (this.GetInterceptor<string>("RoleSettings", _getRoleSettingsImpl, out result)) {
          return result;
        } else {
           return _getRoleSettingsImpl();
        }
      }
      set {
        if (!this.SetInterceptor<string>("RoleSettings", value, _setRoleSettingsImpl))
          _setRoleSettingsImpl(value);
      }
    }

    private string _getRoleSettingsImpl() {
      // Nullable read, cast directly to string.
      return (string)GetColumnValue(RoleSettingsColumn, typeof(System.String), true);
    }

    private void _setRoleSettingsImpl(string value) {
      SetColumnValue(RoleSettingsColumn, value);
    }

    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleSettings" , typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion //RoleSettings

    #region CreatedOn
    /// <summary>
    /// CreatedOn Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    /// <summary>
    /// CreatedOn is non-nullable, so a new row needs a value here before it can be read back as a
    /// DateTime.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", _getCreatedOnImpl, out result)) {
          return result;
        } else {
           return _getCreatedOnImpl();
        }
      }
      set {
        if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, _setCreatedOnImpl))
          _setCreatedOnImpl(value);
      }
    }

    private System.DateTime _getCreatedOnImpl() {
      // allow-null is false and the result is cast to DateTime, so a null column cannot be
      // returned.
      return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    }

    private void _setCreatedOnImpl(System.DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ExportOceanRole), "CreatedOn" , typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //CreatedOn

    #region CreatedBy
    /// <summary>
    /// CreatedBy Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    /// <summary>
    /// Audit user name with an 85-character maximum, read as non-nullable, unlike the other string
    /// columns.
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(System.String))]
    public virtual string CreatedBy {
      get {
        string result;
        if (this.GetInterceptor<string>("CreatedBy", _getCreatedByImpl, out result)) {
          return result;
        } else {
           return _getCreatedByImpl();
        }
      }
      set {
        if (!this.SetInterceptor<string>("CreatedBy", value, _setCreatedByImpl))
          _setCreatedByImpl(value);
      }
    }

    private string _getCreatedByImpl() {
      // Reads with allow-null false even though the result is a string, matching the false first
      // flag of CreatedByEntityColumn.
      return (string)GetColumnValue(CreatedByColumn, typeof(System.String), false);
    }

    private void _setCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ExportOceanRole), "CreatedBy" , typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //CreatedBy

    #region ModifiedOn
    /// <summary>
    /// ModifiedOn Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    /// <summary>
    /// ModifiedOn mirrors CreatedOn: a non-nullable DateTime with a public setter.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn", _getModifiedOnImpl, out result)) {
          return result;
        } else {
           return _getModifiedOnImpl();
        }
      }
      set {
        if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, _setModifiedOnImpl))
          _setModifiedOnImpl(value);
      }
    }

    private System.DateTime _getModifiedOnImpl() {
      // Non-nullable read cast to DateTime, as for CreatedOn.
      return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
    }

    private void _setModifiedOnImpl(System.DateTime value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ExportOceanRole), "ModifiedOn" , typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //ModifiedOn

    #region ModifiedBy
    /// <summary>
    /// ModifiedBy Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    /// <summary>
    /// ModifiedBy mirrors CreatedBy: an 85-character maximum and read as non-nullable.
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(System.String))]
    public virtual string ModifiedBy {
      get {
        string result;
        if (this.GetInterceptor<string>("ModifiedBy", _getModifiedByImpl, out result)) {
          return result;
        } else {
           return _getModifiedByImpl();
        }
      }
      set {
        if (!this.SetInterceptor<string>("ModifiedBy", value, _setModifiedByImpl))
          _setModifiedByImpl(value);
      }
    }

    private string _getModifiedByImpl() {
      // Same non-nullable string read as CreatedBy.
      return (string)GetColumnValue(ModifiedByColumn, typeof(System.String), false);
    }

    private void _setModifiedByImpl(string value) {
      SetColumnValue(ModifiedByColumn, value);
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ExportOceanRole), "ModifiedBy" , typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //ModifiedBy

    #region RowVersion
    /// <summary>
    /// RowVersion Column accessor for databound controls. <b>For internal use only.</b>
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// Integer row version with a public setter; nothing in this class increments it.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      get {
        int result;
        if (this.GetInterceptor<int>("RowVersion", _getRowVersionImpl, out result)) {
          return result;
        } else {
           return _getRowVersionImpl();
        }
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, _setRowVersionImpl))
          _setRowVersionImpl(value);
      }
    }

    private int _getRowVersionImpl() {
      // Non-nullable read cast straight to int.
      return (int)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }

    private void _setRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }

    /// <summary>
    /// Metadata for RowVersion: its first flag is false, matching the non-nullable getter.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RowVersion" , typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //RowVersion
    #endregion  // Public Members
  }
  #endregion //ExportOceanRole

  #region ExportOceanRoleSetting Class
  /// <summary>
  /// Represents a Settings object associated to a ExportOceanRole.
  /// </summary>
  [Serializable]
  public sealed class ExportOceanRoleSetting : ExportOceanRoleSettingDataRow, ICloneable {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    ExportOceanRoleSetting()
      : this(null) {
    }

    /// <summary>
    /// Constructor used by base classes
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public ExportOceanRoleSetting(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #endregion //Constructors

    #region Public Members

    /// <summary>
    /// List of all Badges associated with this Role
    /// </summary>
    public IEnumerable<Badge> Badges {
      // Iterator: nothing runs until the sequence is enumerated, and each enumeration walks
      // ExportOceanRoleBadges again, so it reflects links added or removed since.
      get {
        foreach (ExportOceanRoleBadge joinRow in this.ExportOceanRoleBadges) {
          yield return joinRow.Badge;
        }
      }
    }

    /// <summary>
    /// Attach an Badge to this Role Instance
    /// </summary>
    /// <param name="badge"></param>
    public void AddBadge(Badge badge) {
      // Checks run before any join row exists, so a rejected badge leaves nothing behind in the
      // persistence manager.
      AddBadgeChecks(badge);

      // The join row is created in this object's own persistence manager, then linked to both
      // ends; the link exists only as this row.
      ExportOceanRoleBadge joinRow = ExportOceanRoleBadge.Create(this.PersistenceManager);
      joinRow.Badge = badge;
      joinRow.ExportOceanRoleSetting = this;
    }

    /// <summary>
    /// A null badge fails with a NullReferenceException at the BadgeType lookup before any check
    /// message is produced.
    /// </summary>
    void AddBadgeChecks(BadgeDataRow badge) {
      // Only badges whose type name is exactly "Agent" are accepted; the comparison is ordinal and
      // case-sensitive.
      if (badge.BadgeType.BadgeTypeName != "Agent") {
        throw new InvalidOperationException("The badge has an invalid badge type");
      }

      // Check that this Badge is not already associated to this Role
      foreach (BadgeDataRow existingBadge in this.Badges) {
        // The casts to object force reference comparison, so a duplicate is caught only when the
        // same instance is already linked.
        if ((object)badge == (object)existingBadge) {
          throw new InvalidOperationException("Badge already associated to this object");
        }
      }
    }

    /// <summary>
    /// Remove an Badge from this Role Instance
    /// </summary>
    /// <param name="badge"></param>
    public void RemoveBadge(Badge badge) {
      // The same type rule as for adding: a non-"Agent" badge throws here even if it is not
      // linked.
      if (badge.BadgeType.BadgeTypeName != "Agent") {
        throw new InvalidOperationException("The badge has an invalid badge type");
      }

      // Look at all ExportOceanRoleBadges
      for (int i = 0; i < this.ExportOceanRoleBadges.Count; i++) {
        // If a link is found, remove it
        if ((object)this.ExportOceanRoleBadges[i].Badge == (object)badge) {
          // Deletes each join row that points at the same badge instance; removing a badge that is
          // not linked does nothing and raises no error.
          this.ExportOceanRoleBadges[i].Delete();
        }
      }
    }

    #endregion //Public Members

    #region Non-Public Members

    /// <summary>
    /// Builds the settings object in the role's own persistence manager and sets its
    /// ExportOceanRole reference, so the two share one manager.
    /// </summary>
    static internal ExportOceanRoleSetting Create(ExportOceanRole roleToCreateSettingFor) {
      ExportOceanRoleSetting item = CyretixBusinessObject.Create<ExportOceanRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      item.ExportOceanRole = roleToCreateSettingFor;
      return item;
    }

    #endregion //Non-Public Members

    #region ICloneable Members

    /// <summary>
    /// This method is similar to the Clone method of the CyretixBusinessObject class, but creates the new object as an ExportOceanRoleSetting.
    /// </summary>
    /// <returns>A copy of this instance</returns>
    public object Clone() {
      // The copy is created in the same persistence manager as the source, so the clone is a new
      // entity there, not a detached object.
      ExportOceanRoleSetting clone = CyretixBusinessObject.Create<ExportOceanRoleSetting>(this.PersistenceManager);
      // CloneEntityValues copies the entity values from this object into the new instance; the
      // badge join rows are separate rows and this method does not copy them.
      CyretixBusinessObject.CloneEntityValues<ExportOceanRoleSetting>(this, clone);
      return clone;
    }

    #endregion  //ICloneable Members
  }
  #endregion //ExportOceanRoleSetting Class
}
