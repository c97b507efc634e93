/*
 * Maps one ErtsRoleSettingDataTable row to typed properties: the role's and setting's Guids, a
 * name, five boolean switches, a row version, a parent ErtsRole and a read-only list of child
 * ErtsRoleBadges. Every property follows the same path: the accessor first hands an interceptor
 * the property name and a delegate to its private Impl method, and calls the Impl itself only when
 * the interceptor declines. Each Impl method reads or writes one column through GetColumnValue or
 * SetColumnValue, and it finds that column through TypedTable. The parent relation is stored in
 * the RoleID column, so assigning ErtsRole changes RoleID. Static EntityColumn fields describe
 * each column by property name and CLR type.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// DataRow class for the ErtsRoleSettingDataTable.
/// Every <see cref="ErtsRoleSetting"/> has an associated instance of this class
/// that provides the underlying storage for its properties.
/// </summary>
[Serializable()]
public abstract class ErtsRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {

  #region constructors

  /// <summary>
  /// Called by ADO.NET to create a DataRow.  Do NOT call this directly. Instead, use the <see cref="PersistenceManager"> PersistenceManager</see>'s Create, Attach, or Fetch methods to
  /// create a new ErtsRoleSetting.
  /// </summary>
  protected ErtsRoleSettingDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder) {
  }
  #endregion //constructors

  #region implementation

  /// <summary>
  /// Provides access to the entire underlying DataTable.  The result is not strongly typed, but can
  /// be downcast to an compatible instance of <see cref="ErtsRoleSetting.ErtsRoleSettingDataTable">ErtsRoleSettingDataTable</see>.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public ErtsRoleSettingDataTable TypedTable {
    // The cast throws InvalidCastException if the row was built for a table of another type; every
    // *Column property below relies on this getter.
    get { return (ErtsRoleSettingDataTable) this.Table;}
  }


  /// <summary>
  /// Returns the typed Rowtype for this Row class.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public static System.Type GetTableType() {
    // Static, so the matching table type can be found without a row instance; it names the same
    // type that TypedTable casts to.
    return typeof(Sequoia.BusinessObjectModel.ErtsRoleSettingDataTable);
  }

  /// <summary>
  /// Virtual, so a derived type can supply its own value; this base returns an empty string.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause {get { return ""; }}

  /// <summary>
  /// Virtual with a base value of false, so a derived type has to override it to change the result.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced) ]
  public virtual bool ForceSqlDistinct {get { return false; }}

    
  /// <summary>
  /// Gets the <see cref="ErtsRole">ErtsRole</see> - Modeled as a property rather than as an IDataRelation child of the DataRow.
  /// </summary>
  [RelationProperty("ErtsRole_ErtsRoleSetting", QueryDirection.ParentQuery)]
  public virtual Sequoia.BusinessObjectModel.ErtsRole ErtsRole {
    // If GetInterceptor returns true, its out value is the result and GetErtsRoleImpl is not
    // called directly here; if it returns false, the getter reads through GetErtsRoleImpl itself.
    // The other property getters follow the same two-way pattern.
    get { 
      ErtsRole retVal;
      if (this.GetInterceptor<ErtsRole>("ErtsRole", new PropertyGetterCore<ErtsRole>(this.GetErtsRoleImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetErtsRoleImpl();
      }
    }
    // SetInterceptor is given the new value and a delegate to SetErtsRoleImpl; only when it
    // returns false does the setter write directly, so the direct write never runs after an
    // interceptor has reported that it handled the set.
    set { 
      if(!this.SetInterceptor<ErtsRole>("ErtsRole", value, new PropertySetterCore<ErtsRole>(this.SetErtsRoleImpl))){   
        this.SetErtsRoleImpl(value); 
      }
    }
  }

  /// <summary>
  /// Resolves the parent through the ErtsRole_ErtsRoleSetting relation using the
  /// PersistenceManager's DefaultQueryStrategy, so this row must have a PersistenceManager when the
  /// getter runs.
  /// </summary>
  Sequoia.BusinessObjectModel.ErtsRole GetErtsRoleImpl() { 
    return this.GetParent<ErtsRole>(EntityRelations.ErtsRole_ErtsRoleSetting, this.PersistenceManager.DefaultQueryStrategy); 
  }

  /// <summary>
  /// Writes the foreign key rather than storing an object: a non-null role is reduced to a column
  /// value and a null role clears the column. Both paths end by raising PropertyChanged for
  /// "ErtsRole".
  /// </summary>
  void SetErtsRoleImpl(ErtsRole value) { 
    if (null != value) {
      // The value copied into this row's RoleID column comes from the parent's ErtsRoleID column,
      // so the link is RoleID here matched to ErtsRoleID on the role.
      this.SetColumnValue(RoleIDColumn, value, value.ErtsRoleIDColumn);
    } else { 
      // Clearing the role leaves RoleID null; see GetRoleIDImpl for what reading RoleID then
      // depends on.
      this.SetNull(RoleIDColumn);
    } 
    // Runs after either branch, so listeners are told about the change whether the role was set or
    // cleared.
    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsRole"));
  }
    
    
  /// <summary>
  /// Gets a ReadOnlyRdbEntityList containing the <see cref="ErtsRoleBadge.ErtsRoleBadgeDataRow">ErtsRoleBadgeDataRow</see> entity objects related as children to this instance.
  /// </summary>
  [RelationProperty("ErtsRoleSetting_ErtsRoleBadge", QueryDirection.ChildQuery)]
  public virtual ReadOnlyEntityList<ErtsRoleBadge> ErtsRoleBadges { 
    // Read-only: there is no setter, so badges are added or removed through the child entities and
    // not through this list.
    get { 
      ReadOnlyEntityList<ErtsRoleBadge> retVal;
      if (this.GetInterceptor<ReadOnlyEntityList<ErtsRoleBadge>>("ErtsRoleBadges", new PropertyGetterCore<ReadOnlyEntityList<ErtsRoleBadge>>(this.GetErtsRoleBadgesImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetErtsRoleBadgesImpl();
      }
    }
  }

  /// <summary>
  /// Unlike GetErtsRoleImpl, this passes no query strategy; the children come from the
  /// ErtsRoleSetting_ErtsRoleBadge relation.
  /// </summary>
  private ReadOnlyEntityList<ErtsRoleBadge> GetErtsRoleBadgesImpl() {
    return this.GetManagedChildren<ErtsRoleBadge>(EntityRelations.ErtsRoleSetting_ErtsRoleBadge);
  }

  /// <summary>
  /// Delegates to TypedTable, so it throws the same cast exception if the row belongs to a
  /// different table type.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn ErtsRoleIDColumn {get { return this.TypedTable.ErtsRoleIDColumn; }}
  
  /// <summary>
  /// Has no setter, unlike RoleID, so through this class the ErtsRoleID value can only be read.
  /// </summary>
  [DBDataType(typeof(System.Guid))]
  public virtual System.Guid ErtsRoleID { 
    get { 
      System.Guid retVal;
      if (this.GetInterceptor<System.Guid>("ErtsRoleID", new PropertyGetterCore<System.Guid>(this.GetErtsRoleIDImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetErtsRoleIDImpl();
      }
    }
  }

  /// <summary>
  /// Unboxes the column value as a Guid; a null or DBNull result would make this cast throw rather
  /// than return Guid.Empty.
  /// </summary>
  System.Guid GetErtsRoleIDImpl() { 
    return (System.Guid)(this.GetColumnValue(this.ErtsRoleIDColumn, typeof(System.Guid), false)); 
  }

  /// <summary>
  /// This is the column that the ErtsRole setter writes to, so the two properties share storage.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn RoleIDColumn {get { return this.TypedTable.RoleIDColumn; }}
  
  /// <summary>
  /// Setting RoleID directly changes which ErtsRole the parent getter resolves, but this code
  /// raises no "ErtsRole" PropertyChanged for it.
  /// </summary>
  [DBDataType(typeof(System.Guid))]
  public virtual System.Guid RoleID { 
    get { 
      System.Guid retVal;
      if (this.GetInterceptor<System.Guid>("RoleID", new PropertyGetterCore<System.Guid>(this.GetRoleIDImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetRoleIDImpl();
      }
    }
    // Same interceptor-then-fallback order as the ErtsRole setter.
    set { 
      if(!this.SetInterceptor<System.Guid>("RoleID", value, new PropertySetterCore<System.Guid>(this.SetRoleIDImpl))){   
        this.SetRoleIDImpl(value); 
      }
    }
  }

  /// <summary>
  /// After the ErtsRole setter has called SetNull on this column, this read depends on what
  /// GetColumnValue returns; a null or DBNull result cannot be unboxed to Guid, and the cast would
  /// throw.
  /// </summary>
  System.Guid GetRoleIDImpl() { 
    return (System.Guid)(this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false)); 
  }

  /// <summary>
  /// A plain column write; unlike SetErtsRoleImpl, it raises no PropertyChanged of its own in this
  /// code.
  /// </summary>
  void SetRoleIDImpl(System.Guid value) { 
    this.SetColumnValue(this.RoleIDColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn NameColumn {get { return this.TypedTable.NameColumn; }}
  
  /// <summary>
  /// MaxTextLength(50) is declared as an attribute only; the setter below does not check the length
  /// itself.
  /// </summary>
  [DBDataType(typeof(System.String)), MaxTextLength(50)]
  public virtual System.String Name { 
    get { 
      System.String retVal;
      if (this.GetInterceptor<System.String>("Name", new PropertyGetterCore<System.String>(this.GetNameImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetNameImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.String>("Name", value, new PropertySetterCore<System.String>(this.SetNameImpl))){   
        this.SetNameImpl(value); 
      }
    }
  }

  /// <summary>
  /// Casting to string succeeds for null, so a null Name reads back as null, unlike the Guid and
  /// boolean getters.
  /// </summary>
  System.String GetNameImpl() { 
    return (System.String)(this.GetColumnValue(this.NameColumn, typeof(System.String), false)); 
  }

  /// <summary>
  /// Passes the value through unchanged, with no trimming or length check before SetColumnValue.
  /// </summary>
  void SetNameImpl(System.String value) { 
    this.SetColumnValue(this.NameColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn IsAirlineFallbackShedColumn {get { return this.TypedTable.IsAirlineFallbackShedColumn; }}
  
  /// <summary>
  /// The five boolean properties from here on share one shape; each getter unboxes its column as
  /// Boolean, so a null or DBNull value would make the cast throw.
  /// </summary>
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean IsAirlineFallbackShed { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("IsAirlineFallbackShed", new PropertyGetterCore<System.Boolean>(this.GetIsAirlineFallbackShedImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetIsAirlineFallbackShedImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("IsAirlineFallbackShed", value, new PropertySetterCore<System.Boolean>(this.SetIsAirlineFallbackShedImpl))){   
        this.SetIsAirlineFallbackShedImpl(value); 
      }
    }
  }

  System.Boolean GetIsAirlineFallbackShedImpl() { 
    // Reads through IsAirlineFallbackShedColumn, which resolves through TypedTable on each call.
    return (System.Boolean)(this.GetColumnValue(this.IsAirlineFallbackShedColumn, typeof(System.Boolean), false)); 
  }

  void SetIsAirlineFallbackShedImpl(System.Boolean value) { 
    this.SetColumnValue(this.IsAirlineFallbackShedColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn RequireWarehouseLocationColumn {get { return this.TypedTable.RequireWarehouseLocationColumn; }}
  
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean RequireWarehouseLocation { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("RequireWarehouseLocation", new PropertyGetterCore<System.Boolean>(this.GetRequireWarehouseLocationImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetRequireWarehouseLocationImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("RequireWarehouseLocation", value, new PropertySetterCore<System.Boolean>(this.SetRequireWarehouseLocationImpl))){   
        this.SetRequireWarehouseLocationImpl(value); 
      }
    }
  }

  System.Boolean GetRequireWarehouseLocationImpl() { 
    return (System.Boolean)(this.GetColumnValue(this.RequireWarehouseLocationColumn, typeof(System.Boolean), false)); 
  }

  void SetRequireWarehouseLocationImpl(System.Boolean value) { 
    this.SetColumnValue(this.RequireWarehouseLocationColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn PrintReleaseNoteOnClearanceColumn {get { return this.TypedTable.PrintReleaseNoteOnClearanceColumn; }}
  
  /// <summary>
  /// Same getter and setter pattern as IsAirlineFallbackShed, over the PrintReleaseNoteOnClearance
  /// column.
  /// </summary>
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean PrintReleaseNoteOnClearance { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("PrintReleaseNoteOnClearance", new PropertyGetterCore<System.Boolean>(this.GetPrintReleaseNoteOnClearanceImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetPrintReleaseNoteOnClearanceImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("PrintReleaseNoteOnClearance", value, new PropertySetterCore<System.Boolean>(this.SetPrintReleaseNoteOnClearanceImpl))){   
        this.SetPrintReleaseNoteOnClearanceImpl(value); 
      }
    }
  }

  System.Boolean GetPrintReleaseNoteOnClearanceImpl() { 
    return (System.Boolean)(this.GetColumnValue(this.PrintReleaseNoteOnClearanceColumn, typeof(System.Boolean), false)); 
  }

  void SetPrintReleaseNoteOnClearanceImpl(System.Boolean value) { 
    this.SetColumnValue(this.PrintReleaseNoteOnClearanceColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn CreatePrearrivalFromP5Column {get { return this.TypedTable.CreatePrearrivalFromP5Column; }}
  
  /// <summary>
  /// Same pattern again, over the CreatePrearrivalFromP5 column.
  /// </summary>
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean CreatePrearrivalFromP5 { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("CreatePrearrivalFromP5", new PropertyGetterCore<System.Boolean>(this.GetCreatePrearrivalFromP5Impl), out retVal)) {
        return retVal;
      } else {
        return this.GetCreatePrearrivalFromP5Impl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("CreatePrearrivalFromP5", value, new PropertySetterCore<System.Boolean>(this.SetCreatePrearrivalFromP5Impl))){   
        this.SetCreatePrearrivalFromP5Impl(value); 
      }
    }
  }

  System.Boolean GetCreatePrearrivalFromP5Impl() { 
    return (System.Boolean)(this.GetColumnValue(this.CreatePrearrivalFromP5Column, typeof(System.Boolean), false)); 
  }

  void SetCreatePrearrivalFromP5Impl(System.Boolean value) { 
    this.SetColumnValue(this.CreatePrearrivalFromP5Column, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn RenominateOnFrnColumn {get { return this.TypedTable.RenominateOnFrnColumn; }}
  
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean RenominateOnFrn { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("RenominateOnFrn", new PropertyGetterCore<System.Boolean>(this.GetRenominateOnFrnImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetRenominateOnFrnImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("RenominateOnFrn", value, new PropertySetterCore<System.Boolean>(this.SetRenominateOnFrnImpl))){   
        this.SetRenominateOnFrnImpl(value); 
      }
    }
  }

  System.Boolean GetRenominateOnFrnImpl() { 
    return (System.Boolean)(this.GetColumnValue(this.RenominateOnFrnColumn, typeof(System.Boolean), false)); 
  }

  void SetRenominateOnFrnImpl(System.Boolean value) { 
    this.SetColumnValue(this.RenominateOnFrnColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn SplitOnFrdColumn {get { return this.TypedTable.SplitOnFrdColumn; }}
  
  /// <summary>
  /// Same pattern again, over the SplitOnFrd column, the last of the boolean switches.
  /// </summary>
  [DBDataType(typeof(System.Boolean))]
  public virtual System.Boolean SplitOnFrd { 
    get { 
      System.Boolean retVal;
      if (this.GetInterceptor<System.Boolean>("SplitOnFrd", new PropertyGetterCore<System.Boolean>(this.GetSplitOnFrdImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetSplitOnFrdImpl();
      }
    }
    set { 
      if(!this.SetInterceptor<System.Boolean>("SplitOnFrd", value, new PropertySetterCore<System.Boolean>(this.SetSplitOnFrdImpl))){   
        this.SetSplitOnFrdImpl(value); 
      }
    }
  }

  System.Boolean GetSplitOnFrdImpl() { 
    return (System.Boolean)(this.GetColumnValue(this.SplitOnFrdColumn, typeof(System.Boolean), false)); 
  }

  void SetSplitOnFrdImpl(System.Boolean value) { 
    this.SetColumnValue(this.SplitOnFrdColumn, value);
  }

  [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
  public virtual DataColumn RowVersionColumn {get { return this.TypedTable.RowVersionColumn; }}
  
  /// <summary>
  /// Stored as Int32 and, unlike ErtsRoleID, exposed with a public setter, so callers can overwrite
  /// the row version directly.
  /// </summary>
  [DBDataType(typeof(System.Int32))]
  public virtual System.Int32 RowVersion { 
    get { 
      System.Int32 retVal;
      if (this.GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(this.GetRowVersionImpl), out retVal)) {
        return retVal;
      } else {
        return this.GetRowVersionImpl();
      }
    }
    // Goes through SetInterceptor like the other setters; only a false result leads to
    // SetRowVersionImpl being called here.
    set { 
      if(!this.SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(this.SetRowVersionImpl))){   
        this.SetRowVersionImpl(value); 
      }
    }
  }

  /// <summary>
  /// Unboxes as Int32; a null or DBNull value would make the cast throw rather than return zero.
  /// </summary>
  System.Int32 GetRowVersionImpl() { 
    return (System.Int32)(this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false)); 
  }

  /// <summary>
  /// Writes the given value as is; nothing here increments or compares it.
  /// </summary>
  void SetRowVersionImpl(System.Int32 value) { 
    this.SetColumnValue(this.RowVersionColumn, value);
  }
    /// <summary>
    /// Returns an EntityColumn corresponding to the ErtsRoleID property.
    /// </summary>
    public static readonly EntityColumn ErtsRoleIDEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "ErtsRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the RoleID property.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the Name property.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the IsAirlineFallbackShed property.
    /// </summary>
    public static readonly EntityColumn IsAirlineFallbackShedEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "IsAirlineFallbackShed", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the RequireWarehouseLocation property.
    /// </summary>
    public static readonly EntityColumn RequireWarehouseLocationEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "RequireWarehouseLocation", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the PrintReleaseNoteOnClearance property.
    /// </summary>
    public static readonly EntityColumn PrintReleaseNoteOnClearanceEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "PrintReleaseNoteOnClearance", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the CreatePrearrivalFromP5 property.
    /// </summary>
    public static readonly EntityColumn CreatePrearrivalFromP5EntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "CreatePrearrivalFromP5", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the RenominateOnFrn property.
    /// </summary>
    public static readonly EntityColumn RenominateOnFrnEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "RenominateOnFrn", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the SplitOnFrd property.
    /// </summary>
    public static readonly EntityColumn SplitOnFrdEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "SplitOnFrd", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Returns an EntityColumn corresponding to the RowVersion property.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion //implementation

  #region IRdbEntity Implementation
  #endregion

}
}
