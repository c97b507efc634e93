using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// A typed <see cref="Privilege"/> entity, previously known as a PrivilegeBase.
  /// </summary>
  /// <remarks>
  /// This class is a wrapper for a <see cref="System.Data.DataRow" /> and will be null if not populated.
  /// Unlike a typed data table row, nulls should be read using the standard <b>IsNull</b> method (eg. <b>dr.IsNull(dr.MyColumn)</b>).
  /// Each column in the row is exposed as a public virtual property.  The DataRow can be accessed via the <b>Row</b> property.
  /// <para>
  /// The PrivilegeDataRow class can be either a row in a Privilege entity or the change to a row in a 
  /// Privilege entity. 
  /// </para>
  /// <para>
  /// Use <b>HasPendingChanges</b> to determine whether there is a change to a row in a
  /// Privilege - that is, whether there have been updates since
  /// the last time <b>AcceptChanges</b> was called.  For example, 
  /// <c>if (aPrivilege.HasPendingChanges) {...}</c>
  /// </para>
  /// </remarks>
  /// <seealso cref="CYRETIX.Sequoia.BusinessObjectModel.Privilege" />
  /// <seealso cref="FensaFen.Persistence.Entity" />
  [Serializable()]
  public abstract class PrivilegeDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Entity Columns

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeID field.
    /// </summary>
    public static readonly EntityColumn PrivilegeIDEntityColumn = new EntityColumn(
        typeof(Privilege), "PrivilegeID", typeof(System.Guid), false, true, false);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the RoleTypeID field.
    /// </summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(
        typeof(Privilege), "RoleTypeID", typeof(System.Guid), false, false, false);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeName field.
    /// </summary>
    public static readonly EntityColumn PrivilegeNameEntityColumn = new EntityColumn(
        typeof(Privilege), "PrivilegeName", typeof(string), false, false, false);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeType field.
    /// </summary>
    public static readonly EntityColumn PrivilegeTypeEntityColumn = new EntityColumn(
        typeof(Privilege), "PrivilegeType", typeof(string), false, false, false);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the Description field.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
        typeof(Privilege), "Description", typeof(string), true, false, false);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeKey field.
    /// </summary>
    public static readonly EntityColumn PrivilegeKeyEntityColumn = new EntityColumn(
        typeof(Privilege), "PrivilegeKey", typeof(System.Guid), false, false, false);
    #endregion 

    #region Construction
    /// <summary>
    /// Creates a <see cref="PrivilegeDataRow" /> object.
    /// </summary>
    // Called by the Privilege
    /// <param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder"/> containing the metadata/schema for the PrivilegeDataRow.</param>
    protected PrivilegeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion

    #region Public Properties
    /// <summary>
    /// The <see cref="PrivilegeDataTable" /> that contains this typed row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new PrivilegeDataTable TypedTable { get { return (PrivilegeDataTable)base.Table; } }
    #endregion

    #region Public Methods
    /// <summary>
    /// Returns the type <see cref="PrivilegeDataTable" />
    /// </summary>
    /// <returns>The PrivilegeDataTable type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(PrivilegeDataTable);
    }
    #endregion

    #region Data Access Properties (virtual for interception, non-virtual for perf)
    /// <summary>
    /// Exposes any additional SQL/T-SQL where clause content that should be appended
    /// in an RDBMS query to further censor the result of a FillByCriteria().
    /// </summary>
    /// <remarks>
    /// <para>
    /// If the value of this property is not Nothing, it must begin with a conjunction like AND or OR. 
    /// </para>
    /// <para>
    /// This property must not be changed following an entity query. 
    /// </para>
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }
    /// <summary>
    /// Forces the RDBMS query append a DISTINCT statement to the SELECT.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This property must not be changed following an entity query. 
    /// </para>
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    #endregion

    #region Relationship Properties
#pragma warning disable 1591 // disable warnings on XML comments not being present

    /// <summary>
    /// Gets the <see cref="AccessRight" /> related to this <see cref="Privilege" />
    /// via a TO_MANY relationship.
    /// </summary>
    [RelationProperty("Privilege_AccessRight", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRight> AccessRights {
      get {
      ReadOnlyEntityList<AccessRight> result;
      if (GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", () => GetAccessRightsImpl(), out result)) return result;
      return GetAccessRightsImpl();
    }
    }
    private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      return GetManagedChildren<AccessRight>(EntityRelations.Privilege_AccessRight);
    }

    [RelationProperty("RoleType_Privilege", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType result;
        if (GetInterceptor<RoleType>("RoleType", () => GetRoleTypeImpl(), out result)) return result;
        return GetRoleTypeImpl();
      }
      set { if (!SetInterceptor<RoleType>("RoleType", value, (p0) => SetRoleTypeImpl(p0))) SetRoleTypeImpl(value); }
    }
    private RoleType GetRoleTypeImpl() {
      return GetParent<RoleType>(EntityRelations.RoleType_Privilege, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetRoleTypeImpl(RoleType value) {
      if (value == null) SetNull(RoleTypeIDColumn);
      else SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoleType"));
    }

    [RelationProperty("Privilege_PrivilegeAction", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<PrivilegeAction> PrivilegeActions {
      get {
      ReadOnlyEntityList<PrivilegeAction> result;
      if (GetInterceptor<ReadOnlyEntityList<PrivilegeAction>>("PrivilegeActions", () => GetPrivilegeActionsImpl(), out result)) return result;
      return GetPrivilegeActionsImpl();
    }
    }
    private ReadOnlyEntityList<PrivilegeAction> GetPrivilegeActionsImpl() {
      return GetManagedChildren<PrivilegeAction>(EntityRelations.Privilege_PrivilegeAction);
    }
#pragma warning restore 1591 // restore warnings on XML comments not being present
    #endregion


    #region Columns
#pragma warning disable 1591 // disable warnings on XML comments not being present

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeIDColumn { get { return this.TypedTable.PrivilegeIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PrivilegeID {
      get {
        System.Guid result;
        if (base.GetInterceptor<System.Guid>("PrivilegeID", () => GetPrivilegeIDImpl(), out result)) return result;
        else return GetPrivilegeIDImpl();
      }
    }
    private System.Guid GetPrivilegeIDImpl() {
      return (System.Guid)GetColumnValue(PrivilegeIDColumn, typeof(System.Guid), false);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleTypeIDColumn { get { return this.TypedTable.RoleTypeIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleTypeID {
      get {
        System.Guid result;
        if (base.GetInterceptor<System.Guid>("RoleTypeID", () => GetRoleTypeIDImpl(), out result)) return result;
        else return GetRoleTypeIDImpl();
      }
      set { if (!SetInterceptor<System.Guid>("RoleTypeID", (System.Guid)value, (p0) => SetRoleTypeIDImpl(p0)))SetRoleTypeIDImpl(value);}
    }
    private System.Guid GetRoleTypeIDImpl() {
      return (System.Guid)GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), false);
    }
    private void SetRoleTypeIDImpl(System.Guid value) {
      SetColumnValue(RoleTypeIDColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeNameColumn { get { return this.TypedTable.PrivilegeNameColumn; } }

    [MaxTextLength(50), DBDataType(typeof(string))]
    public virtual System.String PrivilegeName {
      get {
        System.String result;
        if (base.GetInterceptor<System.String>("PrivilegeName", () => GetPrivilegeNameImpl(), out result)) return result;
        else return GetPrivilegeNameImpl();
      }
      set { if (!SetInterceptor<System.String>("PrivilegeName", (System.String)value, (p0) => SetPrivilegeNameImpl(p0)))SetPrivilegeNameImpl(value);}
    }
    private string GetPrivilegeNameImpl() {
      return (string)GetColumnValue(PrivilegeNameColumn, typeof(string), false);
    }
    private void SetPrivilegeNameImpl(string value) {
      SetColumnValue(PrivilegeNameColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeTypeColumn { get { return this.TypedTable.PrivilegeTypeColumn; } }

    [MaxTextLength(10), DBDataType(typeof(string))]
    public virtual System.String PrivilegeType {
      get {
        System.String result;
        if (base.GetInterceptor<System.String>("PrivilegeType", () => GetPrivilegeTypeImpl(), out result)) return result;
        else return GetPrivilegeTypeImpl();
      }
      set { if (!SetInterceptor<System.String>("PrivilegeType", (System.String)value, (p0) => SetPrivilegeTypeImpl(p0)))SetPrivilegeTypeImpl(value);}
    }
    private string GetPrivilegeTypeImpl() {
      return (string)GetColumnValue(PrivilegeTypeColumn, typeof(string), false);
    }
    private void SetPrivilegeTypeImpl(string value) {
      SetColumnValue(PrivilegeTypeColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return this.TypedTable.DescriptionColumn; } }

    [MaxTextLength(300), DBDataType(typeof(string))]
    public virtual System.String Description {
      get {
        System.String result;
        if (base.GetInterceptor<System.String>("Description", () => GetDescriptionImpl(), out result)) return result;
        else return GetDescriptionImpl();
      }
      set { if (!SetInterceptor<System.String>("Description", (System.String)value, (p0) => SetDescriptionImpl(p0)))SetDescriptionImpl(value);}
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
    }
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeKeyColumn { get { return this.TypedTable.PrivilegeKeyColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PrivilegeKey {
      get {
        System.Guid result;
        if (base.GetInterceptor<System.Guid>("PrivilegeKey", () => GetPrivilegeKeyImpl(), out result)) return result;
        else return GetPrivilegeKeyImpl();
      }
      set { if (!SetInterceptor<System.Guid>("PrivilegeKey", (System.Guid)value, (p0) => SetPrivilegeKeyImpl(p0)))SetPrivilegeKeyImpl(value);}
    }
    private System.Guid GetPrivilegeKeyImpl() {
      return (System.Guid)GetColumnValue(PrivilegeKeyColumn, typeof(System.Guid), false);
    }
    private void SetPrivilegeKeyImpl(System.Guid value) {
      SetColumnValue(PrivilegeKeyColumn, value);
    }
#pragma warning restore 1591 // restore warnings on XML comments not being present
    #endregion
  }
}
