using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Sequoia;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {

  /// <summary>
  ///  The base class for the <see cref="StandingDataRoleSetting"/> entity class.
  /// </summary>
  [Serializable]
  public abstract class StandingDataRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {

    #region Ctor

    protected StandingDataRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion

    #region TypedTable

    /// <summary>
    /// Returns the strongly typed <see cref="StandingDataRoleSettingDataTable"/> instance containing this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new StandingDataRoleSettingDataTable TypedTable {
      get{ return (StandingDataRoleSettingDataTable)((DataRow)this).Table; }
    }

    /// <summary>
    /// Gets the Type instance for <see cref="StandingDataRoleSettingDataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(StandingDataRoleSettingDataTable);
    }

    #endregion

    #region SqlWhereClause, ForceSqlDistinct

    /// <summary>
    /// Gets additional SQL statement that will be appended (with "WHERE" or "AND" prepended) to the database
    /// query when retrieving entities of this type.
    /// </summary>
    /// <remarks>The returned string may contain formatting items "{alias}" 
    /// and "{owner}".</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new virtual string SqlWhereClause {
      get{ return ""; }
    }

    /// <summary>
    /// Indicates whether or not the DISTINCT constraint should be applied to SQL-based queries against
    /// this type (FensaFen.Persistence.Rdb namespace only).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion

    #region StandingDataRole

    /// <summary>
    /// Gets or sets the <see cref="StandingDataRole"/> parent of this <see cref="StandingDataRoleSetting"/>
    /// reached via the <c>StandingDataRole_StandingDataRoleSetting</c> relationship.
    /// </summary>
    [RelationProperty("StandingDataRole_StandingDataRoleSetting", QueryDirection.ParentQuery)]
    public virtual StandingDataRole StandingDataRole {
      get{ StandingDataRole temp=null;
        return this.GetInterceptor("StandingDataRole", GetStandingDataRoleImpl, out temp) ? temp : GetStandingDataRoleImpl(); }
      set{ if (!this.SetInterceptor("StandingDataRole", value, SetStandingDataRoleImpl)) SetStandingDataRoleImpl(value); }
    }

    #region Auto Generated StandingDataRole Methods
    
    private StandingDataRole GetStandingDataRoleImpl(){
      return this.GetParent<StandingDataRole>(EntityRelations.StandingDataRole_StandingDataRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetStandingDataRoleImpl(StandingDataRole value){
      if (value == null) this.SetNull(this.RoleIDColumn);
      else this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StandingDataRole"));
    }
    #endregion
    
    /// <summary>
    /// Gets the <see cref="DataColumn"/> instance that maps to the <c>StandingDataRoleID</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn StandingDataRoleIDColumn {
      get{ return this.TypedTable.StandingDataRoleIDColumn; }
    }

    /// <summary>
    /// Gets the value of the <c>StandingDataRoleID</c> column, which is the unique key
    /// for the associated <see cref="StandingDataRoleSetting"/> instance.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid StandingDataRoleID {
      get{ System.Guid temp=default(System.Guid);
        return this.GetInterceptor("StandingDataRoleID", GetStandingDataRoleIDImpl, out temp) ? temp : GetStandingDataRoleIDImpl(); }
    }

    #region Auto Generated StandingDataRoleID Methods
    
    private System.Guid GetStandingDataRoleIDImpl(){
      return (System.Guid)this.GetColumnValue(this.StandingDataRoleIDColumn, typeof(System.Guid), false);
    }
    #endregion

    #endregion

    #region RoleID

    /// <summary>
    /// Gets the <see cref="DataColumn"/> instance that maps to the <c>RoleID</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleIDColumn {
      get{ return this.TypedTable.RoleIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <c>RoleID</c> column, which is a foreign-key reference to a
    /// related <see cref="StandingDataRole"/> instance.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get{ System.Guid temp=default(System.Guid);
        return this.GetInterceptor("RoleID", GetRoleIDImpl, out temp) ? temp : GetRoleIDImpl(); }
      set{ if (!this.SetInterceptor("RoleID", value, SetRoleIDImpl)) SetRoleIDImpl(value); }
    }

    #region Auto Generated RoleID Methods
    
    private System.Guid GetRoleIDImpl(){
      return (System.Guid)this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false);
    }
    
    private void SetRoleIDImpl(System.Guid value){
      this.SetColumnValue(this.RoleIDColumn, value);
    }
    #endregion

    #endregion

    #region Name

    /// <summary>
    /// Gets the <see cref="DataColumn"/> instance that maps to the <c>Name</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NameColumn {
      get{ return this.TypedTable.NameColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <c>Name</c> column.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string Name {
      get{ string temp=null;
        return this.GetInterceptor("Name", GetNameImpl, out temp) ? temp : GetNameImpl(); }
      set{ if (!this.SetInterceptor("Name", value, SetNameImpl)) SetNameImpl(value); }
    }

    #region Auto Generated Name Methods
    
    private string GetNameImpl(){
      return (string)this.GetColumnValue(this.NameColumn, typeof(string), false);
    }
    
    private void SetNameImpl(string value){
      this.SetColumnValue(this.NameColumn, value);
    }
    #endregion

    #endregion

    #region RowVersion

    /// <summary>
    /// Gets the <see cref="DataColumn"/> instance that maps to the <c>RowVersion</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get{ return this.TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the <c>RowVersion</c> column.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get{ int temp=0;
        return this.GetInterceptor("RowVersion", GetRowVersionImpl, out temp) ? temp : GetRowVersionImpl(); }
      set{ if (!this.SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value); }
    }

    #region Auto Generated RowVersion Methods
    
    private int GetRowVersionImpl(){
      return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }
    
    private void SetRowVersionImpl(int value){
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion

    #endregion
    #region Public Static EntityColumns

    /// <summary>
    /// Provides static the <see cref="EntityColumn"/> instance that maps to the <c>StandingDataRoleID</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    public static readonly EntityColumn StandingDataRoleIDEntityColumn=new EntityColumn(typeof(StandingDataRoleSetting), "StandingDataRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Provides static the <see cref="EntityColumn"/> instance that maps to the <c>RoleID</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn=new EntityColumn(typeof(StandingDataRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Provides static the <see cref="EntityColumn"/> instance that maps to the <c>Name</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn=new EntityColumn(typeof(StandingDataRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Provides static the <see cref="EntityColumn"/> instance that maps to the <c>RowVersion</c> column in
    /// a <see cref="DataTable"/>.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn=new EntityColumn(typeof(StandingDataRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
