namespace CYRETIX.Sequoia.SecurityObjectModel {
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System;
  using System.Data;
  using System.ComponentModel;
  
  using CYRETIX.Common;
  using System.Security.Principal;
  
  #region ExportOceanRoleBadge
  
  /// <summary>
  /// ExportOceanRoleBadge object.
  /// </summary>
  [Serializable]
  public sealed class ExportOceanRoleBadge : ExportOceanRoleBadgeDataRow {
  
    private ExportOceanRoleBadge() : this((DataRowBuilder)null) {
    }
  
    public ExportOceanRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  
    /// <summary>
    /// Static creation method.
    /// </summary>
    /// <param name="pManager">
    /// Required.  The <see cref="FensaFen.Persistence.PersistenceManager">PersistenceManager</see>
    /// used to execute queries and persist all changes.
    /// </param> 
    public static ExportOceanRoleBadge Create(PersistenceManager pManager) {
  
      ExportOceanRoleBadge lExportOceanRoleBadge;
  
      lExportOceanRoleBadge = pManager.CreateEntity<ExportOceanRoleBadge>();
  
      // Set CreatedBy and Created On Fields
      lExportOceanRoleBadge[EntityPropertyDescriptors.ExportOceanRoleBadge.ExportOceanRoleBadgeID.Name] = GuidComb.NewComb();
      lExportOceanRoleBadge.CreatedOn = DateTime.Now;
  
      WindowsIdentity lUser = WindowsIdentity.GetCurrent();
      if (lUser != null) {
        lExportOceanRoleBadge.CreatedBy = lUser.Name;
      }
  
      lExportOceanRoleBadge.AddToManager();
      return lExportOceanRoleBadge;
      
    }
  }
  #endregion    
  
  #region ExportOceanRoleBadgeDataRow
  
  /// <summary>
  /// ExportOceanRoleBadge DataRow.<br />
  /// <b>Desc:</b> NULL<br />
  /// <b>Mask:</b> -
  /// </summary>
  [Serializable()]
  public abstract class ExportOceanRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity {
  
    protected ExportOceanRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  
  
    #region TypedTable
    
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public ExportOceanRoleBadgeDataTable TypedTable {
      get {
        return (ExportOceanRoleBadgeDataTable)this.Table;
      }
    }
    
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      return typeof(ExportOceanRoleBadgeDataTable);
    }
    #endregion
    
    #region SqlWhereClause
    /// <summary>
    /// <B>NOTE:</B>This is used by <see cref="ExportOceanRoleBadgeDataTable.GetByFilter"/> 
    /// and it is provided for rare situations when defining
    /// a custom select where it is easier to code the where
    /// as raw sql than to use an EntityFilter.<br />
    /// It is recommended you DO NOT expose where clauses to end users
    /// on the client.
    /// </summary>
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion
    #region ForceSqlDistinct
    /// <summary>
    /// <B>NOTE:</B>This is used by <see cref="ExportOceanRoleBadgeDataTable.GetByFilter"/> 
    /// and it is provided for rare situations when defining
    /// a custom select where distinct on raw SQL needs to be forced..<br />
    /// It is recommended you DO NOT expose where clauses or force distinct
    /// on the client.
    /// </summary>
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion
  
    #region Relations
    /// <summary>
    /// Relation to Badge.
    /// </summary>
    [RelationProperty("Badge_ExportOceanRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get {
        Badge result;
  
        // If we have an interceptor run it else run the default behavior.
        if (this.GetInterceptor<Badge>("Badge", 
              () => { return this.GetBadgeImpl(); }, out result)) {
          return result;
        }
  
        // Get Strategy to be used.
        return this.GetBadgeImpl();
      }
      set {
    
        // If we have an interceptor run it else run the default behavior.
        if (!this.SetInterceptor<Badge>("Badge", value, 
              this.SetBadgeImpl)) {
          this.SetBadgeImpl(value);
        }
      }
    }
  
  
    private Badge GetBadgeImpl() {
      return this.GetParent<Badge>(
        EntityRelations.Badge_ExportOceanRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
    }
  
    private void SetBadgeImpl(Badge value) {
      // Store new foreign key value in column.
      if (value == null) {
        this.SetNull(this.BadgeIDColumn);
      }
      else {
        this.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
      }
      
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
    }
    
    /// <summary>
    /// Relation to ExportOceanRoleSetting.
    /// </summary>
    [RelationProperty("ExportOceanRoleSetting_ExportOceanRoleBadge", QueryDirection.ParentQuery)]
    public virtual ExportOceanRoleSetting ExportOceanRoleSetting {
      get {
        ExportOceanRoleSetting result;
  
        // If we have an interceptor run it else run the default behavior.
        if (this.GetInterceptor<ExportOceanRoleSetting>("ExportOceanRoleSetting", 
              () => { return this.GetExportOceanRoleSettingImpl(); }, out result)) {
          return result;
        }
  
        // Get Strategy to be used.
        return this.GetExportOceanRoleSettingImpl();
      }
      set {
    
        // If we have an interceptor run it else run the default behavior.
        if (!this.SetInterceptor<ExportOceanRoleSetting>("ExportOceanRoleSetting", value, 
              this.SetExportOceanRoleSettingImpl)) {
          this.SetExportOceanRoleSettingImpl(value);
        }
      }
    }
  
  
    private ExportOceanRoleSetting GetExportOceanRoleSettingImpl() {
      return this.GetParent<ExportOceanRoleSetting>(
        EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
    }
  
    private void SetExportOceanRoleSettingImpl(ExportOceanRoleSetting value) {
      // Store new foreign key value in column.
      if (value == null) {
        this.SetNull(this.ExportOceanRoleIDColumn);
      }
      else {
        this.SetColumnValue(this.ExportOceanRoleIDColumn, value, value.ExportOceanRoleIDColumn);
      }
      
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExportOceanRoleSetting"));
    }
    
    #endregion
    #region Columns
    #region ExportOceanRoleBadgeIDEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn ExportOceanRoleBadgeIDEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "ExportOceanRoleBadgeID", 
                         typeof(System.Guid), 
                         false,  // AllowNull
                         true,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ExportOceanRoleBadgeIDColumn {
      get {
        return this.TypedTable.ExportOceanRoleBadgeIDColumn;
      }
    }
  
    /// <summary>
    /// ExportOceanRoleBadgeID: 
    /// Key, Property, <b>NOT NULL mDescription</b>, DB type uniqueidentifier, C# Type Guid.
    /// </summary>
    [DBDataType( typeof(System.Guid) )]
    public virtual System.Guid ExportOceanRoleBadgeID {
      get {
  
        Guid result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<System.Guid>("ExportOceanRoleBadgeID", 
              () => { return this.GetExportOceanRoleBadgeIDImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetExportOceanRoleBadgeIDImpl();
  
      }
    }
  
  
    private System.Guid GetExportOceanRoleBadgeIDImpl() {
        return (System.Guid)this.GetColumnValue(ExportOceanRoleBadgeIDColumn, typeof(System.Guid), false);
    }
  
    #endregion
    #region ExportOceanRoleIDEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn ExportOceanRoleIDEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "ExportOceanRoleID", 
                         typeof(System.Guid), 
                         false,  // AllowNull
                         false,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ExportOceanRoleIDColumn {
      get {
        return this.TypedTable.ExportOceanRoleIDColumn;
      }
    }
  
    /// <summary>
    /// ExportOceanRoleID: 
    /// Property, <b>NOT NULL mDescription</b>, DB type uniqueidentifier, C# Type Guid.
    /// </summary>
    [DBDataType( typeof(System.Guid) )]
    public virtual System.Guid ExportOceanRoleID {
      get {
  
        Guid result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<System.Guid>("ExportOceanRoleID", 
              () => { return this.GetExportOceanRoleIDImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetExportOceanRoleIDImpl();
  
      }
      set {
  
        if (!this.SetInterceptor<System.Guid>("ExportOceanRoleID", 
              value, 
              this.SetExportOceanRoleIDImpl)) {
          // Use default behavior.
          this.SetExportOceanRoleIDImpl(value);
        }
      }
    }
  
  
    private System.Guid GetExportOceanRoleIDImpl() {
        return (System.Guid)this.GetColumnValue(ExportOceanRoleIDColumn, typeof(System.Guid), false);
    }
    
    private void SetExportOceanRoleIDImpl(System.Guid value) {
      this.SetColumnValue(this.ExportOceanRoleIDColumn, value);
    }
    #endregion
    #region BadgeIDEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn BadgeIDEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "BadgeID", 
                         typeof(System.Guid), 
                         false,  // AllowNull
                         false,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn BadgeIDColumn {
      get {
        return this.TypedTable.BadgeIDColumn;
      }
    }
  
    /// <summary>
    /// BadgeID: 
    /// Property, <b>NOT NULL mDescription</b>, DB type uniqueidentifier, C# Type Guid.
    /// </summary>
    [DBDataType( typeof(System.Guid) )]
    public virtual System.Guid BadgeID {
      get {
  
        Guid result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<System.Guid>("BadgeID", 
              () => { return this.GetBadgeIDImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetBadgeIDImpl();
  
      }
      set {
  
        if (!this.SetInterceptor<System.Guid>("BadgeID", 
              value, 
              this.SetBadgeIDImpl)) {
          // Use default behavior.
          this.SetBadgeIDImpl(value);
        }
      }
    }
  
  
    private System.Guid GetBadgeIDImpl() {
        return (System.Guid)this.GetColumnValue(BadgeIDColumn, typeof(System.Guid), false);
    }
    
    private void SetBadgeIDImpl(System.Guid value) {
      this.SetColumnValue(this.BadgeIDColumn, value);
    }
    #endregion
    #region CreatedOnEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn CreatedOnEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "CreatedOn", 
                         typeof(System.DateTime), 
                         false,  // AllowNull
                         false,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get {
        return this.TypedTable.CreatedOnColumn;
      }
    }
  
    /// <summary>
    /// CreatedOn: 
    /// Property, <b>NOT NULL mDescription</b>, DB type datetime, C# Type DateTime.
    /// </summary>
    [DBDataType( typeof(System.DateTime) )]
    public virtual System.DateTime CreatedOn {
      get {
  
        DateTime result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<System.DateTime>("CreatedOn", 
              () => { return this.GetCreatedOnImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetCreatedOnImpl();
  
      }
      set {
  
        if (!this.SetInterceptor<System.DateTime>("CreatedOn", 
              value, 
              this.SetCreatedOnImpl)) {
          // Use default behavior.
          this.SetCreatedOnImpl(value);
        }
      }
    }
  
  
    private System.DateTime GetCreatedOnImpl() {
        return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    }
    
    private void SetCreatedOnImpl(System.DateTime value) {
      this.SetColumnValue(this.CreatedOnColumn, value);
    }
    #endregion
    #region CreatedByEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn CreatedByEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "CreatedBy", 
                         typeof(System.String), 
                         false,  // AllowNull
                         false,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn {
      get {
        return this.TypedTable.CreatedByColumn;
      }
    }
  
    /// <summary>
    /// CreatedBy: 
    /// Property, <b>NOT NULL mDescription</b>, DB type nvarchar(85), C# Type string.
    /// </summary>
    [MaxTextLength( 85 )]
    [DBDataType( typeof(string) )]
    public virtual string CreatedBy {
      get {
  
        String result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<string>("CreatedBy", 
              () => { return this.GetCreatedByImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetCreatedByImpl();
  
      }
      set {
  
        if (!this.SetInterceptor<string>("CreatedBy", 
              value, 
              this.SetCreatedByImpl)) {
          // Use default behavior.
          this.SetCreatedByImpl(value);
        }
      }
    }
  
  
    private string GetCreatedByImpl() {
        return (string)this.GetColumnValue(CreatedByColumn, typeof(string), false);
    }
    
    private void SetCreatedByImpl(string value) {
      this.SetColumnValue(this.CreatedByColumn, value);
    }
    #endregion
    #region RowVersionEntityColumn
      
    /// <exclude />
    public static readonly EntityColumn RowVersionEntityColumn = 
        new EntityColumn(typeof(ExportOceanRoleBadge), // containing typeof()
                         "RowVersion", 
                         typeof(System.Int32), 
                         false,  // AllowNull
                         false,  // IsPrimaryKey
                         
                         false,  // IsForeignKey
                         DataSourceAccessType.ReadWrite);
  
    /// <exclude />
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }
  
    /// <summary>
    /// RowVersion: 
    /// Property, <b>NOT NULL mDescription</b>, DB type int, C# Type int.
    /// </summary>
    [DBDataType( typeof(System.Int32) )]
    public virtual int RowVersion {
      get {
  
        Int32 result;
  
        // If we have an interceptor run it else 
        // run the default behavior.
        if (this.GetInterceptor<System.Int32>("RowVersion", 
              () => { return this.GetRowVersionImpl(); }, 
              out result)) {
          return result;
        }
  
        // Get value using the default behavior.
        return this.GetRowVersionImpl();
  
      }
      set {
  
        if (!this.SetInterceptor<System.Int32>("RowVersion", 
              value, 
              this.SetRowVersionImpl)) {
          // Use default behavior.
          this.SetRowVersionImpl(value);
        }
      }
    }
  
  
    private int GetRowVersionImpl() {
        return (int)this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }
    
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion
    #endregion
  }
  #endregion
  
}
