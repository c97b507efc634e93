using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// A typed <see cref="PrivilegeAction"/> entity, previously known as a PrivilegeActionBase.
  /// </summary>
  /// <remarks>
  /// This class is a wrapper for a <see cref="System.Data.DataRow" /> and will be null if not populated.
  /// Unlike a typed data table row, nulls should be read using the standard <b>IsNull</b> method (eg. <b>dr.IsNull(dr.MyColumn)</b>).
  /// Each column in the row is exposed as a public virtual property.  The DataRow can be accessed via the <b>Row</b> property.
  /// <para>
  /// The PrivilegeActionDataRow class can be either a row in a PrivilegeAction entity or the change to a row in a 
  /// PrivilegeAction entity. 
  /// </para>
  /// <para>
  /// Use <b>HasPendingChanges</b> to determine whether there is a change to a row in a
  /// PrivilegeAction - that is, whether there have been updates since
  /// the last time <b>AcceptChanges</b> was called.  For example, 
  /// <c>if (aPrivilegeAction.HasPendingChanges) {...}</c>
  /// </para>
  /// </remarks>
  /// <seealso cref="CYRETIX.Sequoia.BusinessObjectModel.PrivilegeAction" />
  /// <seealso cref="FensaFen.Persistence.Entity" />
  [Serializable()]
  public abstract class PrivilegeActionDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Entity Columns

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeActionID field.
    /// </summary>
    public static readonly EntityColumn PrivilegeActionIDEntityColumn = new EntityColumn(
        typeof(PrivilegeAction), "PrivilegeActionID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeKey field.
    /// </summary>
    public static readonly EntityColumn PrivilegeKeyEntityColumn = new EntityColumn(
        typeof(PrivilegeAction), "PrivilegeKey", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadOnly);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the Name field.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(
        typeof(PrivilegeAction), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);

    /// <summary>
    /// A typed <see cref="EntityColumn "/> corresponding to the PrivilegeActionKey field.
    /// </summary>
    public static readonly EntityColumn PrivilegeActionKeyEntityColumn = new EntityColumn(
        typeof(PrivilegeAction), "PrivilegeActionKey", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    #endregion 

    #region Construction
    /// <summary>
    /// Creates a <see cref="PrivilegeActionDataRow" /> object.
    /// </summary>
    // Called by the PrivilegeAction
    /// <param name="pRowBuilder">A <see cref="System.Data.DataRowBuilder"/> containing the metadata/schema for the PrivilegeActionDataRow.</param>
    protected PrivilegeActionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion

    #region Public Properties
    /// <summary>
    /// The <see cref="PrivilegeActionDataTable" /> that contains this typed row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new PrivilegeActionDataTable TypedTable { get { return (PrivilegeActionDataTable)base.Table; } }
    #endregion

    #region Public Methods
    /// <summary>
    /// Returns the type <see cref="PrivilegeActionDataTable" />
    /// </summary>
    /// <returns>The PrivilegeActionDataTable type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(PrivilegeActionDataTable);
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

    [RelationProperty("Privilege_PrivilegeAction", QueryDirection.ParentQuery)]
    public virtual Privilege Privilege {
      get {
        Privilege result;
        if (GetInterceptor<Privilege>("Privilege", () => GetPrivilegeImpl(), out result)) return result;
        return GetPrivilegeImpl();
      }
      set { if (!SetInterceptor<Privilege>("Privilege", value, (p0) => SetPrivilegeImpl(p0))) SetPrivilegeImpl(value); }
    }
    private Privilege GetPrivilegeImpl() {
      return GetParent<Privilege>(EntityRelations.Privilege_PrivilegeAction, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetPrivilegeImpl(Privilege value) {
      if (value == null) SetNull(PrivilegeKeyColumn);
      else SetColumnValue(PrivilegeKeyColumn, value, value.PrivilegeKeyColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Privilege"));
    }
#pragma warning restore 1591 // restore warnings on XML comments not being present
    #endregion


    #region Columns
#pragma warning disable 1591 // disable warnings on XML comments not being present

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeActionIDColumn { get { return this.TypedTable.PrivilegeActionIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PrivilegeActionID {
      get {
        System.Guid result;
        if (base.GetInterceptor<System.Guid>("PrivilegeActionID", () => GetPrivilegeActionIDImpl(), out result)) return result;
        else return GetPrivilegeActionIDImpl();
      }
    }
    private System.Guid GetPrivilegeActionIDImpl() {
      return (System.Guid)GetColumnValue(PrivilegeActionIDColumn, typeof(System.Guid), false);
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
    }
    private System.Guid GetPrivilegeKeyImpl() {
      return (System.Guid)GetColumnValue(PrivilegeKeyColumn, typeof(System.Guid), false);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return this.TypedTable.NameColumn; } }

    [MaxTextLength(100), DBDataType(typeof(string))]
    public virtual System.String Name {
      get {
        System.String result;
        if (base.GetInterceptor<System.String>("Name", () => GetNameImpl(), out result)) return result;
        else return GetNameImpl();
      }
    }
    private string GetNameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(string), false);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrivilegeActionKeyColumn { get { return this.TypedTable.PrivilegeActionKeyColumn; } }

    [MaxTextLength(255), DBDataType(typeof(string))]
    public virtual System.String PrivilegeActionKey {
      get {
        System.String result;
        if (base.GetInterceptor<System.String>("PrivilegeActionKey", () => GetPrivilegeActionKeyImpl(), out result)) return result;
        else return GetPrivilegeActionKeyImpl();
      }
    }
    private string GetPrivilegeActionKeyImpl() {
      return (string)GetColumnValue(PrivilegeActionKeyColumn, typeof(string), false);
    }
#pragma warning restore 1591 // restore warnings on XML comments not being present
    #endregion
  }
}
