using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region TeamDataRow class

  /// <summary>
  /// Represents a single row of data in the <see cref="Team"/> entity.
  /// To create a <c>TeamDataRow</c>, use the <see cref="Team"/> <c>AddNewTeam</c> and related methods.
  /// </summary>
  /// <remarks>
  /// This entity is defined by a database Table.<para/>
  /// This table contains the following columns: TeamID, SiteID, TeamName, IsActive, Description, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, RowVersion.
  /// <para>
  /// Most columns map into queryable properties of the same name, though exceptions can exist.  
  /// You can use the <see cref="EntityManager.FetchEntities(EntityQuery)"/> and related methods to query the data store for matching <see cref="CYRETIX.Sequoia.BusinessObjectModel.Team"/> objects.
  /// </para>
  /// <para>
  /// In addition to one property per data column, a number of navigation properties exist which
  /// provide access to child and parent entities.
  /// </para>
  /// <para>
  /// You can use or customize the <see cref="TeamDataRow"/> default behaviors through the following methods:<br/>
  /// <br/><see cref="TeamDataRow.InitializeNewThis"/>
  /// <br/><see cref="TeamDataRow.OnPropertyChanged"/> 
  /// <br/><see cref="TeamDataRow.OnPropertyChanging"/>
  /// <br/><see cref="TeamDataRow.InitializeNewThis"/>
  /// </para>
  /// </remarks>
  [Serializable]
  public abstract class TeamDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity
  {

    #region BoilerPlateDoNotModify
    /// <summary>
    /// Creates a new <c>TeamDataRow</c> instance.
    /// </summary>
    /// <remarks>
    /// Do not instantiate <c>TeamDataRow</c> directly.
    /// For constructing new <c>Team</c> instances use the <see cref="Team"/>
    /// <c>AddNewTeam</c> and related methods.
    /// </remarks>
    /// <param name="pRowBuilder"></param>
    protected TeamDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}
    #endregion

    #region Simple Table Property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public new TeamDataTable TypedTable {
      get { return (TeamDataTable) base.Table; }
    }

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    static public Type GetTableType(){return typeof(TeamDataTable);}
    #endregion

    #region SqlQualification properties
    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
    #endregion

    #region Parent/Child accessors methods

    /// <summary>
    /// Gets the list of <see cref="CYRETIX.Sequoia.BusinessObjectModel.User"/> children entities related to this entity through the 'Team_User' relation.
    /// </summary>
    [RelationProperty("Team_User", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<User> Users {
      get {
        ReadOnlyEntityList<User> result;
        if (this.GetInterceptor<ReadOnlyEntityList<User>>("Users",
          new PropertyGetterCore<ReadOnlyEntityList<User>>(GetUsersImpl), out result)) return result;
        return GetUsersImpl();
      }
    }

    ReadOnlyEntityList<User> GetUsersImpl() {
      return GetManagedChildren<User>(EntityRelations.Team_User); 
    }

    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.Site"/> parent entity related to this entity through the 'Site_Team' relation.
    /// </summary>
    [RelationProperty("Site_Team", QueryDirection.ParentQuery)]
    public virtual Site Site {
      get {
        Site result;
        if (this.GetInterceptor<Site>("Site",
          new PropertyGetterCore<Site>(GetSiteImpl), out result)) return result;
        return GetSiteImpl();
      }
      set { 
        if (!SetInterceptor<Site>("Site", value, new PropertySetterCore<Site>(SetSiteImpl))) SetSiteImpl(value); 
      }
    }

    Site GetSiteImpl() {
      return GetParent<Site>(EntityRelations.Site_Team, this.PersistenceManager.DefaultQueryStrategy);
    }

    void SetSiteImpl(Site value) {
      if (value == null) SetNull(SiteIDColumn);
      else SetColumnValue(SiteIDColumn, value, value.SiteIDColumn); 
      OnPropertyChanged(new PropertyChangedEventArgs("Site")); 
    }

    #endregion

    #region TeamIDColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TeamIDColumn {
      get { return this.TypedTable.TeamIDColumn; }
    }

    /// <summary>
    /// Gets the primary key value for this <c>TeamDataRow</c> when the underlying column, <see cref="TeamID"/>, is not null.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <c>TeamID</c> is the sole key property for this entity.  
    /// </para>
    /// <para>
    /// Because value types implicitly convert to their nullable counterparts,
    /// this property can also be used to assign a non-null value, either directly or through data-binding,
    /// even for non-nullable value-type key properties.   
    /// Use the default <see cref="TeamDataRow.TeamIDColumn"/> property when setting the value of a primary key column to null.
    /// </para>
    /// </remarks>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid TeamID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("TeamID",
          new PropertyGetterCore<System.Guid>(GetTeamIDImpl), out result)) return result;
        return GetTeamIDImpl();
      }
    }

    System.Guid GetTeamIDImpl() {
      return (System.Guid) base.GetColumnValue(this.TeamIDColumn, typeof(System.Guid), false);
    }
    #endregion

    #region SiteIDColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SiteIDColumn {
      get { return this.TypedTable.SiteIDColumn; }
    }

    /// <summary>
    /// <c>SiteID</c> mapped to the underlying data column, 'SiteID'.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Because value types implicitly convert to their nullable counterparts,
    /// this property can also be used to assign a non-null value, either directly or through data-binding,
    /// even for non-nullable value-type properties that allow null.
    /// Use the default <see cref="TeamDataRow.SiteIDColumn"/> property when setting this value to null.
    /// </para>
    /// </remarks>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SiteID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("SiteID",
          new PropertyGetterCore<System.Guid>(GetSiteIDImpl), out result)) return result;
        return GetSiteIDImpl();
      }
      set { 
        if (!base.SetInterceptor<System.Guid>("SiteID", value, new PropertySetterCore<System.Guid>(SetSiteIDImpl))) SetSiteIDImpl(value); 
      }
    }

    System.Guid GetSiteIDImpl() {
      return (System.Guid) base.GetColumnValue(this.SiteIDColumn, typeof(System.Guid), false);
    }

    void SetSiteIDImpl(System.Guid value) { 
      SetColumnValue(this.SiteIDColumn, value); 
    }
    #endregion

    #region TeamNameColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TeamNameColumn {
      get { return this.TypedTable.TeamNameColumn; }
    }

    /// <summary>
    /// <c>TeamName</c> mapped to the underlying data column, 'TeamName'.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(System.String))]
    public virtual System.String TeamName {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("TeamName",
          new PropertyGetterCore<System.String>(GetTeamNameImpl), out result)) return result;
        return GetTeamNameImpl();
      }
      set { 
        if (!base.SetInterceptor<System.String>("TeamName", value, new PropertySetterCore<System.String>(SetTeamNameImpl))) SetTeamNameImpl(value); 
      }
    }

    System.String GetTeamNameImpl() {
      return (System.String) base.GetColumnValue(this.TeamNameColumn, typeof(System.String), false);
    }

    void SetTeamNameImpl(System.String value) { 
      SetColumnValue(this.TeamNameColumn, value); 
    }
    #endregion

    #region IsActiveColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn IsActiveColumn {
      get { return this.TypedTable.IsActiveColumn; }
    }

    /// <summary>
    /// <c>IsActive</c> mapped to the underlying data column, 'IsActive'.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get {
        System.Boolean result;
        if (this.GetInterceptor<System.Boolean>("IsActive",
          new PropertyGetterCore<System.Boolean>(GetIsActiveImpl), out result)) return result;
        return GetIsActiveImpl();
      }
      set { 
        if (!base.SetInterceptor<System.Boolean>("IsActive", value, new PropertySetterCore<System.Boolean>(SetIsActiveImpl))) SetIsActiveImpl(value); 
      }
    }

    System.Boolean GetIsActiveImpl() {
      return (System.Boolean) base.GetColumnValue(this.IsActiveColumn, typeof(System.Boolean), false);
    }

    void SetIsActiveImpl(System.Boolean value) { 
      SetColumnValue(this.IsActiveColumn, value); 
    }
    #endregion

    #region DescriptionColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get { return this.TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// <c>Description</c> mapped to the underlying data column, 'Description'.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("Description",
          new PropertyGetterCore<System.String>(GetDescriptionImpl), out result)) return result;
        return GetDescriptionImpl();
      }
      set { 
        if (!base.SetInterceptor<System.String>("Description", value, new PropertySetterCore<System.String>(SetDescriptionImpl))) SetDescriptionImpl(value); 
      }
    }

    System.String GetDescriptionImpl() {
      return (System.String) base.GetColumnValue(this.DescriptionColumn, typeof(System.String), true);
    }

    void SetDescriptionImpl(System.String value) { 
      SetColumnValue(this.DescriptionColumn, value); 
    }
    #endregion

    #region CreatedOnColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get { return this.TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// <c>CreatedOn</c> mapped to the underlying data column, 'CreatedOn'.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("CreatedOn",
          new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out result)) return result;
        return GetCreatedOnImpl();
      }
      set { 
        if (!base.SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl))) SetCreatedOnImpl(value); 
      }
    }

    System.DateTime GetCreatedOnImpl() {
      return (System.DateTime) base.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
    }

    void SetCreatedOnImpl(System.DateTime value) { 
      SetColumnValue(this.CreatedOnColumn, value); 
    }
    #endregion

    #region CreatedByColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn {
      get { return this.TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// <c>CreatedBy</c> mapped to the underlying data column, 'CreatedBy'.
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(System.String))]
    public virtual System.String CreatedBy {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("CreatedBy",
          new PropertyGetterCore<System.String>(GetCreatedByImpl), out result)) return result;
        return GetCreatedByImpl();
      }
      set { 
        if (!base.SetInterceptor<System.String>("CreatedBy", value, new PropertySetterCore<System.String>(SetCreatedByImpl))) SetCreatedByImpl(value); 
      }
    }

    System.String GetCreatedByImpl() {
      return (System.String) base.GetColumnValue(this.CreatedByColumn, typeof(System.String), false);
    }

    void SetCreatedByImpl(System.String value) { 
      SetColumnValue(this.CreatedByColumn, value); 
    }
    #endregion

    #region ModifiedOnColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn {
      get { return this.TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// <c>ModifiedOn</c> mapped to the underlying data column, 'ModifiedOn'.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn",
          new PropertyGetterCore<System.DateTime>(GetModifiedOnImpl), out result)) return result;
        return GetModifiedOnImpl();
      }
      set { 
        if (!base.SetInterceptor<System.DateTime>("ModifiedOn", value, new PropertySetterCore<System.DateTime>(SetModifiedOnImpl))) SetModifiedOnImpl(value); 
      }
    }

    System.DateTime GetModifiedOnImpl() {
      return (System.DateTime) base.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false);
    }

    void SetModifiedOnImpl(System.DateTime value) { 
      SetColumnValue(this.ModifiedOnColumn, value); 
    }
    #endregion

    #region ModifiedByColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn {
      get { return this.TypedTable.ModifiedByColumn; }
    }

    /// <summary>
    /// <c>ModifiedBy</c> mapped to the underlying data column, 'ModifiedBy'.
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(System.String))]
    public virtual System.String ModifiedBy {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("ModifiedBy",
          new PropertyGetterCore<System.String>(GetModifiedByImpl), out result)) return result;
        return GetModifiedByImpl();
      }
      set { 
        if (!base.SetInterceptor<System.String>("ModifiedBy", value, new PropertySetterCore<System.String>(SetModifiedByImpl))) SetModifiedByImpl(value); 
      }
    }

    System.String GetModifiedByImpl() {
      return (System.String) base.GetColumnValue(this.ModifiedByColumn, typeof(System.String), false);
    }

    void SetModifiedByImpl(System.String value) { 
      SetColumnValue(this.ModifiedByColumn, value); 
    }
    #endregion

    #region RowVersionColumn property

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// <c>RowVersion</c> mapped to the underlying data column, 'RowVersion'.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get {
        System.Int32 result;
        if (this.GetInterceptor<System.Int32>("RowVersion",
          new PropertyGetterCore<System.Int32>(GetRowVersionImpl), out result)) return result;
        return GetRowVersionImpl();
      }
      set { 
        if (!base.SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(SetRowVersionImpl))) SetRowVersionImpl(value); 
      }
    }

    System.Int32 GetRowVersionImpl() {
      return (System.Int32) base.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
    }

    void SetRowVersionImpl(System.Int32 value) { 
      SetColumnValue(this.RowVersionColumn, value); 
    }
    #endregion

    #region EntityColumn properties

    /// <exclude/>
    public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(
      typeof(Team),
      "TeamID",
      typeof(System.Guid),
      false,
      true,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(
      typeof(Team),
      "SiteID",
      typeof(System.Guid),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn TeamNameEntityColumn = new EntityColumn(
      typeof(Team),
      "TeamName",
      typeof(System.String),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(
      typeof(Team),
      "IsActive",
      typeof(System.Boolean),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
      typeof(Team),
      "Description",
      typeof(System.String),
      true,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(
      typeof(Team),
      "CreatedOn",
      typeof(System.DateTime),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(
      typeof(Team),
      "CreatedBy",
      typeof(System.String),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
      typeof(Team),
      "ModifiedOn",
      typeof(System.DateTime),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(
      typeof(Team),
      "ModifiedBy",
      typeof(System.String),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );

    /// <exclude/>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
      typeof(Team),
      "RowVersion",
      typeof(System.Int32),
      false,
      false,
      false,
      DataSourceAccessType.ReadWrite
    );
    #endregion
  }

  #endregion
}
