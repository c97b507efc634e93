/*
 * Exposes a typed row for role-setting records as .NET properties. Scalar properties read and
 * write columns of the owning CrmRoleSettingDataTable, and two relation properties resolve the
 * parent CrmRole or NctsRole rows. Every public getter and setter first offers the call to
 * GetInterceptor or SetInterceptor, and falls back to a private Impl method only when the
 * interceptor does not handle it. Column objects are reached through TypedTable, so every access
 * depends on the row belonging to a CrmRoleSettingDataTable. Static EntityColumn fields describe
 * the three persisted columns for the persistence layer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
#region CrmRoleSetting

/// <summary>
/// Provides access to columns and relations for the <see cref="CrmRoleSetting"/> entity.
/// </summary>
[System.Serializable]
public abstract class CrmRoleSettingDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
{
  #region CrmRoleSettingDataRow Constructors

  /// <summary>
  /// The constructor is protected because the class is abstract; the table builds a derived row
  /// type from the DataRowBuilder instead.
  /// </summary>
  protected CrmRoleSettingDataRow(System.Data.DataRowBuilder pRowBuilder) :
    base(pRowBuilder)
  {
  }

  #endregion

  #region TypedTable Property and GetTableType Method
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CrmRoleSettingDataTable TypedTable
  {
    get
    {
      // The cast throws InvalidCastException if this row sits in a table of another type, and
      // every column property below goes through it.
      return (CrmRoleSettingDataTable) Table;
    }
  }
  
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public static System.Type GetTableType()
  {
    // Static, so callers can get the table type without a row instance.
    return typeof(CrmRoleSettingDataTable);
  }

  #endregion

  #region SqlWhereClause and ForceSqlDistinct Properties
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause
  {
    get
    {
      // Returns empty by default; a derived row type may override it to supply a clause.
      return "";
    }
  }
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual bool ForceSqlDistinct
  {
    get
    {
      // False by default, and overridable in the same way as SqlWhereClause.
      return false;
    }
  }
  #endregion
  
  #region CrmRole Property
  [FensaFen.Persistence.RelationProperty("CrmRole_CrmRoleSetting", FensaFen.Persistence.QueryDirection.ParentQuery)]
  public virtual CrmRole CrmRole
  {
    get
    {
      CrmRole interceptionResult;
      // If the interceptor reports that it handled the read, its out value is returned and
      // GetCrmRoleImpl is never called.
      if(GetInterceptor<CrmRole>("CrmRole", GetCrmRoleImpl, out interceptionResult)) return interceptionResult;
      return GetCrmRoleImpl();
    }
    set
    {
      if(!SetInterceptor<CrmRole>("CrmRole", value, SetCrmRoleImpl)) SetCrmRoleImpl(value);
    }
  }
  
  private CrmRole GetCrmRoleImpl()
  {
        // Looks up the parent through the CrmRole_CrmRoleSetting relation, using the persistence
        // manager's default query strategy.
        return GetParent<CrmRole>(EntityRelations.CrmRole_CrmRoleSetting, PersistenceManager.DefaultQueryStrategy);
  }
  
  private void SetCrmRoleImpl(CrmRole value)
  {
    // A null role clears RoleID; otherwise RoleID is copied from the given role's CrmRoleID
    // column.
    if (value == null)
      SetNull(RoleIDColumn);
    else
      SetColumnValue(RoleIDColumn, value, value.CrmRoleIDColumn);
      // Only the SetColumnValue line belongs to the else, so this notification is raised for a
      // null value and a non-null value alike.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CrmRole" ));
  }
  #endregion

  #region NctsRole Property
  [FensaFen.Persistence.RelationProperty("NctsRole_CrmRoleSetting", FensaFen.Persistence.QueryDirection.ParentQuery)]
  public virtual NctsRole NctsRole
  {
    get
    {
      NctsRole interceptionResult;
      if(GetInterceptor<NctsRole>("NctsRole", GetNctsRoleImpl, out interceptionResult)) return interceptionResult;
      return GetNctsRoleImpl();
    }
    set
    {
      if(!SetInterceptor<NctsRole>("NctsRole", value, SetNctsRoleImpl)) SetNctsRoleImpl(value);
    }
  }
  
  private NctsRole GetNctsRoleImpl()
  {
        // Uses the NctsRole_CrmRoleSetting relation with the same default query strategy as the
        // CrmRole lookup.
        return GetParent<NctsRole>(EntityRelations.NctsRole_CrmRoleSetting, PersistenceManager.DefaultQueryStrategy);
  }
  
  private void SetNctsRoleImpl(NctsRole value)
  {
    // Writes the same RoleID column as SetCrmRoleImpl, but takes the value from the NctsRole's
    // RoleID column, so whichever of the two setters runs last decides the stored key.
    if (value == null)
      SetNull(RoleIDColumn);
    else
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      // As in SetCrmRoleImpl, this is outside the else and fires for null too.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsRole" ));
  }
  #endregion

  #region CrmRoleID Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn CrmRoleIDColumn
  {
    get
    {
      return TypedTable.CrmRoleIDColumn;
    }
  }
  
  /// <summary>
  /// Gets the value of the CrmRoleID property.
  /// </summary>
  [FensaFen.Util.DBDataType(typeof(System.Guid))]
  public virtual System.Guid CrmRoleID
  {
    // No setter is exposed, so CrmRoleID can only be read through this property.
    get
    {
      System.Guid interceptionResult;
      if(GetInterceptor<System.Guid>("CrmRoleID", GetCrmRoleIDImpl, out interceptionResult)) return interceptionResult;
      return GetCrmRoleIDImpl();
    }
  }
  
  private System.Guid GetCrmRoleIDImpl()
  {
    // The direct cast needs a boxed Guid; a null result would throw on unboxing.
    return (System.Guid) GetColumnValue(CrmRoleIDColumn, typeof(System.Guid), false);
  }
  #endregion

  #region RoleID Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn RoleIDColumn
  {
    get
    {
      return TypedTable.RoleIDColumn;
    }
  }
  
  /// <summary>
  /// Gets or sets the value of the RoleID property.
  /// </summary>
  [FensaFen.Util.DBDataType(typeof(System.Guid))]
  public virtual System.Guid RoleID
  {
    get
    {
      System.Guid interceptionResult;
      if(GetInterceptor<System.Guid>("RoleID", GetRoleIDImpl, out interceptionResult)) return interceptionResult;
      return GetRoleIDImpl();
    }
    set
    {
      // Writes the column that the CrmRole and NctsRole setters also write, but raises no
      // PropertyChanged event for those properties here.
      if(!SetInterceptor<System.Guid>("RoleID", value, SetRoleIDImpl)) SetRoleIDImpl(value);
    }
  }
  
  private System.Guid GetRoleIDImpl()
  {
    return (System.Guid) GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
  }
  
  private void SetRoleIDImpl(System.Guid value)
  {
    SetColumnValue(RoleIDColumn, value);
  }
  #endregion

  #region RowVersion Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn RowVersionColumn
  {
    get
    {
      return TypedTable.RowVersionColumn;
    }
  }
  
  /// <summary>
  /// Gets or sets the value of the RowVersion property.
  /// </summary>
  [FensaFen.Util.DBDataType(typeof(int))]
  public virtual int RowVersion
  {
    get
    {
      int interceptionResult;
      if(GetInterceptor<int>("RowVersion", GetRowVersionImpl, out interceptionResult)) return interceptionResult;
      return GetRowVersionImpl();
    }
    set
    {
      if(!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
    }
  }
  
  private int GetRowVersionImpl()
  {
    // Read as int; the cast has the same unboxing rule as the Guid columns.
    return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
  }
  
  private void SetRowVersionImpl(int value)
  {
    SetColumnValue(RowVersionColumn, value);
  }
  #endregion
  
  #region EntityColumns

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the CrmRoleID property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn CrmRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CrmRoleSetting), "CrmRoleID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the RoleID property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn RoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CrmRoleSetting), "RoleID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the RowVersion property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CrmRoleSetting), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
  #endregion
}
#endregion
}
