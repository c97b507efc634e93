/*
 * Gives each job-costing role setting row typed access to its columns and to two parent entities,
 * JobCostingRole and NctsRole. Every getter first asks GetInterceptor and returns its value when
 * it reports true; otherwise the private Impl method reads the column or the parent directly.
 * Setters work the same way through SetInterceptor, calling the Impl overload only when it returns
 * false. All column accessors go through TypedTable, so the row must belong to a
 * JobCostingRoleSettingDataTable.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  [Serializable]
  public abstract class JobCostingRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected, so rows are created only through concrete subclasses, which pass the table's row
    /// builder through unchanged.
    /// </summary>
    protected JobCostingRoleSettingDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #region Typed DataTable accessors

    [BindingBrowsable(false)] // Do not show typed table in binding scenarios.
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobCostingRoleSettingDataTable TypedTable {
      get {
        // A direct cast: if the row sits in any other table type this throws InvalidCastException,
        // and so does every Column accessor below, since each one reads through this property.
        return (JobCostingRoleSettingDataTable)Table;
      }
    }

    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(JobCostingRoleSettingDataTable);
    }
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause { get {return "";}}
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { get {return false;}}
    #endregion

    #region Navigation Properties

    [RelationProperty("JobCostingRole_JobCostingRoleSetting", QueryDirection.ParentQuery)]
    public virtual JobCostingRole JobCostingRole {
      get {
        JobCostingRole entity;
        // When the interceptor reports false, the parent is loaded through the
        // JobCostingRole_JobCostingRoleSetting relation using the persistence manager's default
        // query strategy.
        if (GetInterceptor<JobCostingRole>("JobCostingRole", JobCostingRoleImpl, out entity)) return entity;
        return JobCostingRoleImpl();
      }
      set {
        if (!SetInterceptor<JobCostingRole>("JobCostingRole", value, JobCostingRoleImpl)) JobCostingRoleImpl(value);
      }
    }

    private JobCostingRole JobCostingRoleImpl() {
      return GetParent<JobCostingRole>(EntityRelations.JobCostingRole_JobCostingRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }
    private void JobCostingRoleImpl(JobCostingRole value) {
      // A null parent clears RoleIDColumn; otherwise the parent and its JobCostingRoleIDColumn are
      // handed to SetColumnValue as the source for RoleIDColumn. PropertyChanged for
      // "JobCostingRole" is raised in both cases, even if the stored key did not change.
      if (value == null) SetNull(RoleIDColumn);
      else SetColumnValue(RoleIDColumn, value, value.JobCostingRoleIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobCostingRole"));
    }

    [RelationProperty("NctsRole_JobCostingRoleSetting", QueryDirection.ParentQuery)]
    public virtual NctsRole NctsRole {
      get {
        NctsRole entity;
        if (GetInterceptor<NctsRole>("NctsRole", NctsRoleImpl, out entity)) return entity;
        return NctsRoleImpl();
      }
      set {
        if (!SetInterceptor<NctsRole>("NctsRole", value, NctsRoleImpl)) NctsRoleImpl(value);
      }
    }

    private NctsRole NctsRoleImpl() {
      return GetParent<NctsRole>(EntityRelations.NctsRole_JobCostingRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }
    private void NctsRoleImpl(NctsRole value) {
      // Writes the same RoleIDColumn as the JobCostingRole setter, so whichever of the two setters
      // runs last decides the stored key. Here the source column is the NctsRole's own
      // RoleIDColumn.
      if (value == null) SetNull(RoleIDColumn);
      else SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsRole"));
    }

    #endregion

    #region JobCostingRoleID methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobCostingRoleIDColumn {
      get {return TypedTable.JobCostingRoleIDColumn;} 
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Guid JobCostingRoleID {
      get {
        System.Guid value;
        // This property has no setter, unlike RoleID and RowVersion, so the JobCostingRoleID
        // column can only be read through this row type.
        if (GetInterceptor<System.Guid>("JobCostingRoleID", JobCostingRoleIDImpl, out value)) return value;
        return JobCostingRoleIDImpl(); 
      }
    }
    private System.Guid JobCostingRoleIDImpl() {
      return (System.Guid)GetColumnValue(JobCostingRoleIDColumn, typeof(System.Guid), false);
    }
    #endregion
    #region RoleID methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleIDColumn {
      get {return TypedTable.RoleIDColumn;} 
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Guid RoleID {
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("RoleID", RoleIDImpl, out value)) return value;
        return RoleIDImpl(); 
      }
      set {
        // Stores the Guid straight into the column that both navigation setters also write, but
        // unlike them it raises no PropertyChanged from this class.
        if (!SetInterceptor<System.Guid>("RoleID", value, RoleIDImpl)) RoleIDImpl(value);
      }
    }
    private System.Guid RoleIDImpl() {
      return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
    }
    private void RoleIDImpl(System.Guid value) {
      SetColumnValue(RoleIDColumn, value);
    }
    #endregion

    #region RowVersion methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get {return TypedTable.RowVersionColumn;} 
    }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if (GetInterceptor<int>("RowVersion", RowVersionImpl, out value)) return value;
        return RowVersionImpl(); 
      }
      set {
        // Writes the given int as-is; nothing in this class increments RowVersion, so any version
        // change must be assigned by a caller.
        if (!SetInterceptor<int>("RowVersion", value, RowVersionImpl)) RowVersionImpl(value);
      }
    }
    private int RowVersionImpl() {
      return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void RowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    #region Static EntityColumn Fields
/// <summary>
/// Static descriptors for the JobCostingRoleSetting entity, giving each column's name and CLR type.
/// The second boolean flag is true only for JobCostingRoleID; the other flags are the same for all
/// three columns.
/// </summary>
public static readonly EntityColumn JobCostingRoleIDEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "JobCostingRoleID", typeof(System.Guid), false, true, false,
                    DataSourceAccessType.ReadWrite);
public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "RoleID", typeof(System.Guid), false, false, false,
                    DataSourceAccessType.ReadWrite);
public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobCostingRoleSetting), "RowVersion", typeof(int), false, false, false,
                    DataSourceAccessType.ReadWrite);
    #endregion
  }
}
