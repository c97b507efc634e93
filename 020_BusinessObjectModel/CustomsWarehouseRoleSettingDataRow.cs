namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.ComponentModel;
  using System.Data;
  /// <summary>
  /// Represents a record in the <c>CustomsWarehouseRoleSetting</c> table.
  /// CustomsWarehouseRoleSettingDataRow provides the underlying data for a CustomsWarehouseRoleSetting object, 
  /// which is a customized class that you derive from CustomsWarehouseRoleSettingDataRow and use to write business logic.
  /// </summary>
  [Serializable()]
  public abstract class CustomsWarehouseRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {
  
    /// <summary>
    /// Initializes a new instance of the CustomsWarehouseRoleSettingDataRow class with the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object used to construct a DataRow.</param>
    protected CustomsWarehouseRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    
    }
    
    #region Entity type specific
    
    /// <summary>
    /// Returns the strongly typed DataTable. Useful for accessing dynamic properties, 
    /// such as extended properties, expressions, constraints, and so on.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CustomsWarehouseRoleSettingDataTable TypedTable {
      get { return (CustomsWarehouseRoleSettingDataTable)this.Table; }
    }
        
    /// <summary>
    /// Returns the data table type, which is useful when overriding
    /// EntityManager methods such as <c>CreateDataTable</c> and <c>CreateQuery</c>.
    /// </summary>
    /// <returns>The data table type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(CustomsWarehouseRoleSettingDataTable);
    } 
    
    #endregion
    
    #region Entity Table-mediated properties
    /// <summary>
    /// Gets the SQL WHERE clause to append to the query used to query entities of the 
    /// same type as this entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return "";}
    }

    /// <summary>
    /// Gets a value indicating whether to append the distinct SQL keyword
    /// to the query used to query entities of the same type as thi entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
    #endregion
    
    #region Relations
#region Badge
  
  /// <summary>
  /// Gets the row or rows of related parent <c>Badge</c> object/objects. 
  /// If the row can be null, use the <c>IsNull(DataColumn)</c> method to determine if the row exists before accessing its data.
  /// </summary>
  [RelationProperty("Badge_CustomsWarehouseRoleSetting", QueryDirection.ParentQuery)]
  public virtual Badge Badge {
    get {
      Badge entity;
      if (this.GetInterceptor("Badge", () => GetBadgeImpl(), out entity)) return entity;
      return GetBadgeImpl();
    }
    set {
      if (!this.SetInterceptor("Badge", value, (e) => SetBadgeImpl(e))) SetBadgeImpl(value);
      
    }
  }
  #region GetBadgeImpl Property method
  private Badge GetBadgeImpl() {
    return this.GetParent<Badge>(EntityRelations.Badge_CustomsWarehouseRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
  }
  #endregion
  #region SetBadgeImpl Property method
  private void SetBadgeImpl(Badge value) {
    if (value == null) {
      this.SetNull(this.BadgeIDColumn);
    }
    else {
      this.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
    }
    this.OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
  }
  #endregion
  #endregion

  #region CustomsWarehouseRole
  
  /// <summary>
  /// Gets the row or rows of related parent <c>CustomsWarehouseRole</c> object/objects. 
  /// If the row can be null, use the <c>IsNull(DataColumn)</c> method to determine if the row exists before accessing its data.
  /// </summary>
  [RelationProperty("CustomsWarehouseRole_CustomsWarehouseRoleSetting", QueryDirection.ParentQuery)]
  public virtual CustomsWarehouseRole CustomsWarehouseRole {
    get {
      CustomsWarehouseRole entity;
      if (this.GetInterceptor("CustomsWarehouseRole", () => GetCustomsWarehouseRoleImpl(), out entity)) return entity;
      return GetCustomsWarehouseRoleImpl();
    }
    set {
      if (!this.SetInterceptor("CustomsWarehouseRole", value, (e) => SetCustomsWarehouseRoleImpl(e))) SetCustomsWarehouseRoleImpl(value);
      
    }
  }
  #region GetCustomsWarehouseRoleImpl Property method
  private CustomsWarehouseRole GetCustomsWarehouseRoleImpl() {
    return this.GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_CustomsWarehouseRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
  }
  #endregion
  #region SetCustomsWarehouseRoleImpl Property method
  private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value) {
    if (value == null) {
      this.SetNull(this.RoleIDColumn);
    }
    else {
      this.SetColumnValue(this.RoleIDColumn, value, value.CustomsWarehouseRoleIDColumn);
    }
    this.OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
  }
  #endregion
  #endregion

  #region CustomsWarehouseRoleAuthorisations
  
  /// <summary>
  /// Gets the collection of child <c>CustomsWarehouseRoleAuthorisation</c> objects. 
  /// </summary>
  [RelationProperty("CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation", QueryDirection.ChildQuery)]
  public virtual ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> CustomsWarehouseRoleAuthorisations {
    get {
      ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> entity;
      if (this.GetInterceptor("CustomsWarehouseRoleAuthorisations", () => GetCustomsWarehouseRoleAuthorisationsImpl(), out entity)) return entity;
      return GetCustomsWarehouseRoleAuthorisationsImpl();
    }
  }
  #region GetCustomsWarehouseRoleAuthorisationsImpl Property method
  private ReadOnlyEntityList<CustomsWarehouseRoleAuthorisation> GetCustomsWarehouseRoleAuthorisationsImpl() {
    return this.GetManagedChildren<CustomsWarehouseRoleAuthorisation>(EntityRelations.CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation);
  }
  #endregion
  #endregion
    #endregion
    #region Properties
    /// <summary>
    /// Gets the CustomsWarehouseRoleID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn CustomsWarehouseRoleIDColumn {
      get { return this.TypedTable.CustomsWarehouseRoleIDColumn; }
    }

    /// <summary>
    /// Gets the CustomsWarehouseRoleID. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The CustomsWarehouseRoleID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid CustomsWarehouseRoleID {
      get {
        Guid value;
        if (this.GetInterceptor("CustomsWarehouseRoleID", () => GetCustomsWarehouseRoleIDImpl(), out value)) return value;        
        return GetCustomsWarehouseRoleIDImpl();
      }
    }
    #region GetCustomsWarehouseRoleIDImpl Property method
    private Guid GetCustomsWarehouseRoleIDImpl() {
      return (Guid)this.GetColumnValue(this.CustomsWarehouseRoleIDColumn, typeof(Guid), false);
    }
    #endregion
    
    /// <summary>
    /// Gets the RoleID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn RoleIDColumn {
      get { return this.TypedTable.RoleIDColumn; }
    }

    /// <summary>
    /// Gets or sets the RoleID. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The RoleID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get {
        Guid value;
        if (this.GetInterceptor("RoleID", () => GetRoleIDImpl(), out value)) return value;        
        return GetRoleIDImpl();
      }
      set {
        if (!this.SetInterceptor("RoleID", value, (e) => SetRoleIDImpl(e))) SetRoleIDImpl(value);
      }
    }
    #region GetRoleIDImpl Property method
    private Guid GetRoleIDImpl() {
      return (Guid)this.GetColumnValue(this.RoleIDColumn, typeof(Guid), false);
    }
    #endregion
    #region SetRoleIDImpl Property method
    private void SetRoleIDImpl(Guid value) {
      this.SetColumnValue(this.RoleIDColumn, value);
    }
    #endregion
    
    /// <summary>
    /// Gets the BadgeID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn BadgeIDColumn {
      get { return this.TypedTable.BadgeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the BadgeID. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The BadgeID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      get {
        Guid value;
        if (this.GetInterceptor("BadgeID", () => GetBadgeIDImpl(), out value)) return value;        
        return GetBadgeIDImpl();
      }
      set {
        if (!this.SetInterceptor("BadgeID", value, (e) => SetBadgeIDImpl(e))) SetBadgeIDImpl(value);
      }
    }
    #region GetBadgeIDImpl Property method
    private Guid GetBadgeIDImpl() {
      return (Guid)this.GetColumnValue(this.BadgeIDColumn, typeof(Guid), false);
    }
    #endregion
    #region SetBadgeIDImpl Property method
    private void SetBadgeIDImpl(Guid value) {
      this.SetColumnValue(this.BadgeIDColumn, value);
    }
    #endregion
    
    /// <summary>
    /// Gets the RowVersion column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the RowVersion. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The RowVersion.</value>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get {
        Int32 value;
        if (this.GetInterceptor("RowVersion", () => GetRowVersionImpl(), out value)) return value;        
        return GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor("RowVersion", value, (e) => SetRowVersionImpl(e))) SetRowVersionImpl(value);
      }
    }
    #region GetRowVersionImpl Property method
    private Int32 GetRowVersionImpl() {
      return (Int32)this.GetColumnValue(this.RowVersionColumn, typeof(Int32), false);
    }
    #endregion
    #region SetRowVersionImpl Property method
    private void SetRowVersionImpl(Int32 value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion
    #endregion

    #region EntityColumn Properties
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>CustomsWarehouseRoleSetting.CustomsWarehouseRoleID</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn CustomsWarehouseRoleIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleSetting), "CustomsWarehouseRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>CustomsWarehouseRoleSetting.RoleID</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleSetting), "RoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>CustomsWarehouseRoleSetting.BadgeID</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleSetting), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>CustomsWarehouseRoleSetting.RowVersion</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleSetting), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
