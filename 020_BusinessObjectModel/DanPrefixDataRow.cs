namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System.ComponentModel;
  using System.Data;
  /// <summary>
  /// Represents a record in the <c>DanPrefix</c> table.
  /// DanPrefixDataRow provides the underlying data for a DanPrefix object, 
  /// which is a customized class that you derive from DanPrefixDataRow and use to write business logic.
  /// </summary>
  [Serializable()]
  public abstract class DanPrefixDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
  
    /// <summary>
    /// Initializes a new instance of the DanPrefixDataRow class with the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object used to construct a DataRow.</param>
    protected DanPrefixDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    
    }
    
    #region Entity type specific
    
    /// <summary>
    /// Returns the strongly typed DataTable. Useful for accessing dynamic properties, 
    /// such as extended properties, expressions, constraints, and so on.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DanPrefixDataTable TypedTable {
      get { return (DanPrefixDataTable)this.Table; }
    }
        
    /// <summary>
    /// Returns the data table type, which is useful when overriding
    /// EntityManager methods such as <c>CreateDataTable</c> and <c>CreateQuery</c>.
    /// </summary>
    /// <returns>The data table type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(DanPrefixDataTable);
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

    #region Entity Enumerations
  
    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix E() {
      return DanPrefixDataRow.E(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix E(PersistenceManager pManager) {
      return (DanPrefix)pManager.GetEntity(new PrimaryKey(typeof(DanPrefix), "8332fc1e-f595-4979-8513-1ebdc4554b74", true));
    }
    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix D() {
      return DanPrefixDataRow.D(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix D(PersistenceManager pManager) {
      return (DanPrefix)pManager.GetEntity(new PrimaryKey(typeof(DanPrefix), "70c65d34-a98c-4cd7-9692-9ba600b396ff", true));
    }
    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix B() {
      return DanPrefixDataRow.B(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix B(PersistenceManager pManager) {
      return (DanPrefix)pManager.GetEntity(new PrimaryKey(typeof(DanPrefix), "743efa09-1293-4458-987d-9ba600b3b20e", true));
    }
    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix C() {
      return DanPrefixDataRow.C(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix C(PersistenceManager pManager) {
      return (DanPrefix)pManager.GetEntity(new PrimaryKey(typeof(DanPrefix), "ab30cca9-9cf6-4d09-a5a7-9ba600b3c8b4", true));
    }
    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix A() {
      return DanPrefixDataRow.A(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Returns the row with the specified primary key.  Returns the null row if not found.
    /// </summary>
    public static DanPrefix A(PersistenceManager pManager) {
      return (DanPrefix)pManager.GetEntity(new PrimaryKey(typeof(DanPrefix), "d810089a-85e7-4e7b-b8a0-9ba600b3db72", true));
    }
    #endregion
    #region Relations
#region SadHeader
  
  /// <summary>
  /// Gets the row or rows of related parent <c>SadHeader</c> object/objects. 
  /// If the row can be null, use the <c>IsNull(DataColumn)</c> method to determine if the row exists before accessing its data.
  /// </summary>
  [RelationProperty("SadHeader_FirstDanPrefix", QueryDirection.ParentQuery)]
  public virtual SadHeader SadHeader {
    get {
      SadHeader entity;
      if (this.GetInterceptor("SadHeader", () => GetSadHeaderImpl(), out entity)) return entity;
      return GetSadHeaderImpl();
    }
    set {
      if (!this.SetInterceptor("SadHeader", value, (e) => SetSadHeaderImpl(e))) SetSadHeaderImpl(value);
      
    }
  }
  #region GetSadHeaderImpl Property method
  private SadHeader GetSadHeaderImpl() {
    return this.GetParent<SadHeader>(EntityRelations.SadHeader_FirstDanPrefix, this.PersistenceManager.DefaultQueryStrategy);
  }
  #endregion
  #region SetSadHeaderImpl Property method
  private void SetSadHeaderImpl(SadHeader value) {
    if (value == null) {
      this.SetNull(this.DanPrefixIDColumn);
    }
    else {
      this.SetColumnValue(this.DanPrefixIDColumn, value, value.FirstDefermentPrefixIDColumn);
    }
    this.OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
  }
  #endregion
  #endregion

#region SadHeader_1
  
  /// <summary>
  /// Gets the row or rows of related parent <c>SadHeader</c> object/objects. 
  /// If the row can be null, use the <c>IsNull(DataColumn)</c> method to determine if the row exists before accessing its data.
  /// </summary>
  [RelationProperty("SadHeader_SecondDanPrefix", QueryDirection.ParentQuery)]
  public virtual SadHeader SadHeader_1 {
    get {
      SadHeader entity;
      if (this.GetInterceptor("SadHeader_1", () => GetSadHeader_1Impl(), out entity)) return entity;
      return GetSadHeader_1Impl();
    }
    set {
      if (!this.SetInterceptor("SadHeader_1", value, (e) => SetSadHeader_1Impl(e))) SetSadHeader_1Impl(value);
      
    }
  }
  #region GetSadHeader_1Impl Property method
  private SadHeader GetSadHeader_1Impl() {
    return this.GetParent<SadHeader>(EntityRelations.SadHeader_SecondDanPrefix, this.PersistenceManager.DefaultQueryStrategy);
  }
  #endregion
  #region SetSadHeader_1Impl Property method
  private void SetSadHeader_1Impl(SadHeader value) {
    if (value == null) {
      this.SetNull(this.DanPrefixIDColumn);
    }
    else {
      this.SetColumnValue(this.DanPrefixIDColumn, value, value.SecondDefermentPrefixIDColumn);
    }
    this.OnPropertyChanged(new PropertyChangedEventArgs("SadHeader_1"));
  }
  #endregion
  #endregion
    #endregion
    #region Properties
    /// <summary>
    /// Gets the DanPrefixID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn DanPrefixIDColumn {
      get { return this.TypedTable.DanPrefixIDColumn; }
    }

    /// <summary>
    /// Gets the DanPrefixID. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The DanPrefixID.</value>
    [DBDataType(typeof(Guid))]
    public virtual Guid DanPrefixID {
      get {
        Guid value;
        if (this.GetInterceptor("DanPrefixID", () => GetDanPrefixIDImpl(), out value)) return value;        
        return GetDanPrefixIDImpl();
      }
    }
    #region GetDanPrefixIDImpl Property method
    private Guid GetDanPrefixIDImpl() {
      return (Guid)this.GetColumnValue(this.DanPrefixIDColumn, typeof(Guid), false);
    }
    #endregion
    
    /// <summary>
    /// Gets the Value column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn ValueColumn {
      get { return this.TypedTable.ValueColumn; }
    }

    /// <summary>
    /// Gets the Value. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The Value.</value>
    [MaxTextLength(1)]
    [DBDataType(typeof(String))]
    public virtual String Value {
      get {
        String value;
        if (this.GetInterceptor("Value", () => GetValueImpl(), out value)) return value;        
        return GetValueImpl();
      }
    }
    #region GetValueImpl Property method
    private String GetValueImpl() {
      return (String)this.GetColumnValue(this.ValueColumn, typeof(String), false);
    }
    #endregion
    
    /// <summary>
    /// Gets the Description column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]    
    public virtual DataColumn DescriptionColumn {
      get { return this.TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Gets the Description. Call the <c>IsNull(DataColumn)</c> method to determine if the
    /// value is null before accessing.
    /// </summary>
    /// <value>The Description.</value>
    [MaxTextLength(55)]
    [DBDataType(typeof(String))]
    public virtual String Description {
      get {
        String value;
        if (this.GetInterceptor("Description", () => GetDescriptionImpl(), out value)) return value;        
        return GetDescriptionImpl();
      }
    }
    #region GetDescriptionImpl Property method
    private String GetDescriptionImpl() {
      return (String)this.GetColumnValue(this.DescriptionColumn, typeof(String), true);
    }
    #endregion
    #endregion

    #region EntityColumn Properties
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>DanPrefix.DanPrefixID</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn DanPrefixIDEntityColumn = new EntityColumn(typeof(DanPrefix), "DanPrefixID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>DanPrefix.Value</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn ValueEntityColumn = new EntityColumn(typeof(DanPrefix), "Value", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents an <c>EntityColumn</c> that corresponds to the <c>DanPrefix.Description</c> column. 
    /// Use when constructing queries that set parameter and filter values.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DanPrefix), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
