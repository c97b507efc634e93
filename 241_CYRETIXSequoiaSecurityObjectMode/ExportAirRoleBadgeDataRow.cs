/*
 * Typed row base for export-air role badges, linking one Badge to one ExportAirRoleSetting through
 * two Guid foreign keys. Every property getter first asks GetInterceptor, returns the intercepted
 * value if it reports one, and otherwise reads the row column through TypedTable. Every setter
 * likewise offers the value to SetInterceptor and writes the column only when it does not handle
 * the value. The parent properties resolve through named relations, and their setters copy the
 * parent's key column. Static EntityColumn descriptors describe the six columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb; 
using CYRETIX.Common;  

namespace CYRETIX.Sequoia.SecurityObjectModel {
  #region ExportAirRoleBadgeDataRow
   
  [Serializable]
  public abstract class ExportAirRoleBadgeDataRow : CyretixBusinessObject, IRdbEntity {
    #region Constructors

    protected ExportAirRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
    }
    #endregion
    #region TypedTable

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public ExportAirRoleBadgeDataTable TypedTable {
      get {
        // The cast throws InvalidCastException if the row belongs to a table of another type;
        // ExportAirRoleBadgeDataTable builds rows of the derived ExportAirRoleBadge type, so its
        // rows pass.
        return (ExportAirRoleBadgeDataTable)base.Table;
      }
    } 

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(ExportAirRoleBadgeDataTable);
    }
    #endregion

    #region SqlWhereClause, ForceSqlDistinct
    /// <summary>
    /// Virtual so a derived row type can supply its own value; this class returns an empty string
    /// and false.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause { get { return ""; } }
    
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { get { return false; } } 
    #endregion

    #region Parent relations

    /// <summary>
    /// Gets or sets parent Badge using the Badge_ExportAirRoleBadge relation.
    /// </summary>
    [RelationProperty(
      "Badge_ExportAirRoleBadge", 
      QueryDirection.ParentQuery)]
    public virtual Badge Badge { 
      get {
        Badge result;
        // The delegate passes the normal lookup to the interceptor, so an interceptor can run it
        // itself; when the call returns false, the getter falls back to the same lookup directly.
        if (GetInterceptor("Badge", delegate { return GetBadgeImpl(); }, out result))
          return result;
        
        return GetBadgeImpl();
      }
      set {
        // When the interceptor reports the assignment as handled, the setter returns and
        // SetBadgeImpl is not called here; the delegate lets the interceptor call it itself.
        if (SetInterceptor("Badge", value, delegate(Badge c) { SetBadgeImpl(c); }))          
          return;
        
        SetBadgeImpl(value);
      } 
    } 

    private Badge GetBadgeImpl() {
      // Resolves the parent through the Badge_ExportAirRoleBadge relation using the manager's
      // default query strategy, so the result depends on that strategy.
      return GetParent<Badge>(EntityRelations.Badge_ExportAirRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetBadgeImpl(Badge value) {
      // Assigning null clears the BadgeID foreign key instead of removing the row.
      if (value == null) {
        this.SetNull(this.BadgeIDColumn);
      }
      else {
        // Copies the parent's BadgeID column into this row's BadgeID, so setting Badge and setting
        // BadgeID to that badge's key write the same column.
        this.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
      }
      // Raised in both branches, after the column is written, so listeners see the new value.
      OnPropertyChanged(new PropertyChangedEventArgs("Badge")); 
    }
    
    /// <summary>
    /// Gets or sets parent ExportAirRoleSetting using the ExportAirRoleSetting_ExportAirRoleBadge relation.
    /// </summary>
    [RelationProperty(
      "ExportAirRoleSetting_ExportAirRoleBadge", 
      QueryDirection.ParentQuery)]
    public virtual ExportAirRoleSetting ExportAirRoleSetting { 
      get {
        ExportAirRoleSetting result;
        if (GetInterceptor("ExportAirRoleSetting", delegate { return GetExportAirRoleSettingImpl(); }, out result))
          return result;
        
        return GetExportAirRoleSettingImpl();
      }
      set {
        if (SetInterceptor("ExportAirRoleSetting", value, delegate(ExportAirRoleSetting c) { SetExportAirRoleSettingImpl(c); }))          
          return;
        
        SetExportAirRoleSettingImpl(value);
      } 
    } 

    private ExportAirRoleSetting GetExportAirRoleSettingImpl() {
      // Resolves the owning setting through the ExportAirRoleSetting_ExportAirRoleBadge relation
      // with the default query strategy.
      return GetParent<ExportAirRoleSetting>(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetExportAirRoleSettingImpl(ExportAirRoleSetting value) {
      if (value == null) {
        // Null clears the ExportAirRoleID foreign key.
        this.SetNull(this.ExportAirRoleIDColumn);
      }
      else {
        // The key is taken from the setting's ExportAirRoleID column, so the link is by role ID: a
        // badge with ExportAirRoleID X belongs to the setting whose ExportAirRoleID is X.
        this.SetColumnValue(this.ExportAirRoleIDColumn, value, value.ExportAirRoleIDColumn);
      }
      // Raised after either branch so bound views refresh.
      OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRoleSetting")); 
    }
    #endregion
    
    #region Columns

    #region ExportAirRoleBadgeIDColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ExportAirRoleBadgeIDColumn {
      get {
        // Each column accessor here forwards to the typed table's cached column.
        return TypedTable.ExportAirRoleBadgeIDColumn;
      }
    }
    
    [DBDataType(typeof(Guid))]    
    public virtual Guid ExportAirRoleBadgeID {
      get {
        Guid result;
        if (GetInterceptor("ExportAirRoleBadgeID", delegate { return GetExportAirRoleBadgeIDImpl(); }, out result))
          return result;        
        return GetExportAirRoleBadgeIDImpl();
      }
    }

    private Guid GetExportAirRoleBadgeIDImpl() {
      // Direct cast of the stored column value to Guid.
      return (Guid)GetColumnValue(ExportAirRoleBadgeIDColumn, typeof(Guid), false);
    }

    #endregion    
    #region ExportAirRoleIDColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ExportAirRoleIDColumn {
      get {
        return TypedTable.ExportAirRoleIDColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets Guid. 
    /// </summary>  
    [DBDataType(typeof(Guid))]    
    public virtual Guid ExportAirRoleID {
      get {
        Guid result;
        if (GetInterceptor("ExportAirRoleID", delegate { return GetExportAirRoleIDImpl(); }, out result))
          return result;        
        return GetExportAirRoleIDImpl();
      }
      set {        
        // Writing the raw key changes the link to the owning setting without going through the
        // ExportAirRoleSetting property, so no "ExportAirRoleSetting" change event is raised here.
        if (SetInterceptor("ExportAirRoleID", value, delegate(Guid c) { SetExportAirRoleIDImpl(c); }))
          return;
        SetExportAirRoleIDImpl(value);
      }
    }

    private Guid GetExportAirRoleIDImpl() {
      return (Guid)GetColumnValue(ExportAirRoleIDColumn, typeof(Guid), false);
    }
    private void SetExportAirRoleIDImpl(Guid value) {
      SetColumnValue(ExportAirRoleIDColumn, value);
    }
    #endregion    
    #region BadgeIDColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeIDColumn {
      get {
        return TypedTable.BadgeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets Guid. 
    /// </summary>  
    [DBDataType(typeof(Guid))]    
    public virtual Guid BadgeID {
      get {
        Guid result;
        if (GetInterceptor("BadgeID", delegate { return GetBadgeIDImpl(); }, out result))
          return result;        
        return GetBadgeIDImpl();
      }
      set {        
        // As with ExportAirRoleID, setting the raw BadgeID raises no "Badge" change event here.
        if (SetInterceptor("BadgeID", value, delegate(Guid c) { SetBadgeIDImpl(c); }))
          return;
        SetBadgeIDImpl(value);
      }
    }

    private Guid GetBadgeIDImpl() {
      return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false);
    }
    private void SetBadgeIDImpl(Guid value) {
      SetColumnValue(BadgeIDColumn, value);
    }
    #endregion    
    #region CreatedOnColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get {
        return TypedTable.CreatedOnColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets DateTime. 
    /// </summary>  
    [DBDataType(typeof(DateTime))]    
    public virtual DateTime CreatedOn {
      get {
        DateTime result;
        if (GetInterceptor("CreatedOn", delegate { return GetCreatedOnImpl(); }, out result))
          return result;        
        return GetCreatedOnImpl();
      }
      set {        
        if (SetInterceptor("CreatedOn", value, delegate(DateTime c) { SetCreatedOnImpl(c); }))
          return;
        SetCreatedOnImpl(value);
      }
    }

    private DateTime GetCreatedOnImpl() {
      return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }
    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }
    #endregion    
    #region CreatedByColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn {
      get {
        return TypedTable.CreatedByColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets string. 
    /// </summary>  
    [DBDataType(typeof(string))]
    [MaxTextLength(85)]
    public virtual string CreatedBy {
      get {
        string result;
        if (GetInterceptor("CreatedBy", delegate { return GetCreatedByImpl(); }, out result))
          return result;        
        return GetCreatedByImpl();
      }
      set {        
        if (SetInterceptor("CreatedBy", value, delegate(string c) { SetCreatedByImpl(c); }))
          return;
        SetCreatedByImpl(value);
      }
    }

    private string GetCreatedByImpl() {
      return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
    }
    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
    }
    #endregion    
    #region RowVersionColumn
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }
    
    /// <summary>
    /// Gets or sets int. 
    /// </summary>  
    [DBDataType(typeof(int))]    
    public virtual int RowVersion {
      get {
        int result;
        if (GetInterceptor("RowVersion", delegate { return GetRowVersionImpl(); }, out result))
          return result;        
        return GetRowVersionImpl();
      }
      set {        
        if (SetInterceptor("RowVersion", value, delegate(int c) { SetRowVersionImpl(c); }))
          return;
        SetRowVersionImpl(value);
      }
    }

    private int GetRowVersionImpl() {
      // Direct cast of the stored column value to int.
      return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion 

    #endregion

    #region Column Descriptors
    #region ExportAirRoleBadgeIDDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the ExportAirRoleBadgeID column.
    /// </summary> 
    public static readonly EntityColumn ExportAirRoleBadgeIDEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "ExportAirRoleBadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);    
    #endregion    
    #region ExportAirRoleIDDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the ExportAirRoleID column.
    /// </summary> 
    public static readonly EntityColumn ExportAirRoleIDEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "ExportAirRoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion    
    #region BadgeIDDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the BadgeID column.
    /// </summary> 
    public static readonly EntityColumn BadgeIDEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion    
    #region CreatedOnDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the CreatedOn column.
    /// </summary> 
    public static readonly EntityColumn CreatedOnEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion    
    #region CreatedByDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the CreatedBy column.
    /// </summary> 
    public static readonly EntityColumn CreatedByEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion    
    #region RowVersionDescriptor
    /// <summary>
    /// Gets the descriptor for the property of ExportAirRoleBadge class that maps to the RowVersion column.
    /// </summary> 
    public static readonly EntityColumn RowVersionEntityColumn =
        new EntityColumn(typeof(ExportAirRoleBadge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);    
    #endregion
    #endregion

  }
  #endregion
}
