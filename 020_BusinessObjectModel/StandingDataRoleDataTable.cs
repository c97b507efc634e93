/*
 * Defines the abstract typed row for standing-data roles, exposing each persistent column and each
 * parent or child relation as a public virtual property over a DataRow held in a
 * StandingDataRoleDataTable. Every public property first offers the read or write to
 * GetInterceptor or SetInterceptor, passing a delegate for the default behaviour, and otherwise
 * falls through to a private Impl property that reads or writes the column through GetColumnValue
 * and SetColumnValue. Relation properties resolve through EntityRelations with GetParent or
 * GetManagedChildren and store nothing in this class. SqlWhereClause limits queries of this type
 * to roles whose role type key is 'SD', and the static EntityColumn fields describe each column to
 * the persistence layer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Rdb;
    using FensaFen.Persistence.Rdb;


    /// <remarks>
    /// Row class for StandingDataRole.
    /// This class defines the persistent properties and instance members for the StandingDataRole items.
    /// Note that this class should not be used to specify an entity type
    /// or an EntityManager.ExecuteQuery{StandingDataRole} generic query.
    /// Use the concrete StandingDataRole class instead.
    /// </remarks> 
  [Serializable]
  public abstract class StandingDataRoleDataRow : RoleBase, IRdbEntity {
    #region Ctor

    /// <summary>
    /// The row is built only by a table through a DataRowBuilder, the usual pattern for typed
    /// DataRow classes, so client code cannot create one on its own.
    /// </summary>
    protected StandingDataRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

    #endregion Ctor

    #region TypedTable

    /// <summary>
    /// Hides the base TypedTable with the concrete table type; the cast throws InvalidCastException
    /// if the row sits in any table other than a StandingDataRoleDataTable, and the Column
    /// properties below depend on it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new StandingDataRoleDataTable TypedTable {
      get { return ((StandingDataRoleDataTable) (Table)); }
    }

    #endregion TypedTable
    
    #region TableType 

    /// <summary>
    /// Static and declared with new, so the result depends on the type named at compile time; it
    /// names the table type whose NewRowFromBuilder creates rows of this kind.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      return typeof(StandingDataRoleDataTable);
    }

    #endregion

    #region SqlWhereClause

    /// <summary>
    /// Filter added to queries for this entity: it keeps only rows whose RoleTypeID appears among
    /// the System.RoleType rows with RoleTypeKey 'SD', so standing-data roles can be told apart
    /// from other roles while sharing the RoleBase columns.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
      get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'SD')))"; }
    }

    #endregion SqlWhereClause

    #region ForceSqlDistinct

    /// <summary>
    /// Returns false, so queries for this type are not asked to force DISTINCT; a subclass can
    /// override it if its filter could produce duplicate rows.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual Boolean ForceSqlDistinct
    {
      get { return false; }
    }

    #endregion ForceSqlDistinct

    #region Navigation Properties

    #region RoleMemberships

    /// <summary>
    /// The getter runs in two steps: when GetInterceptor returns true, its out value is returned;
    /// otherwise the private Impl property is read directly. The delegate lets the interceptor
    /// fetch the default value itself.
    /// </summary>
    [RelationProperty("StandingDataRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> pResult;
        if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", delegate {
          return RoleMembershipsImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleMembershipsImpl;
      }
    }
    
    /// <summary>
    /// Children are found through the StandingDataRole_RoleMembership relation each time the
    /// property is read; this class keeps no reference to the list, and the list is read-only.
    /// </summary>
    private ReadOnlyEntityList<RoleMembership> RoleMembershipsImpl {
      get { return GetManagedChildren<RoleMembership>(EntityRelations.StandingDataRole_RoleMembership); }
    }
    
    #endregion RoleMemberships

    #region AccessRights

    /// <summary>
    /// Same read-only child pattern as RoleMemberships, here through the
    /// StandingDataRole_AccessRight relation.
    /// </summary>
    [RelationProperty("StandingDataRole_AccessRight", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRight> AccessRights {
      get {
        ReadOnlyEntityList<AccessRight> pResult;
        if (GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", delegate {
          return AccessRightsImpl;
        }, out pResult)) {
          return pResult;                
        }
        return AccessRightsImpl;
      }
    }
    
    private ReadOnlyEntityList<AccessRight> AccessRightsImpl {
      get { return GetManagedChildren<AccessRight>(EntityRelations.StandingDataRole_AccessRight); }
    }
    
    #endregion AccessRights

    #region Organisation

    /// <summary>
    /// Parent navigation: reading resolves the Organisation from this row's OrganisationID, and
    /// assigning an Organisation rewrites that foreign key column.
    /// </summary>
    [RelationProperty("Organisation_StandingDataRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get {
        Organisation pResult;
        if (GetInterceptor<Organisation>("Organisation", delegate {
          return OrganisationImpl;
        }, out pResult)) {
          return pResult;                
        }
        return OrganisationImpl;
      }
      // When SetInterceptor returns false the assignment goes straight to OrganisationImpl; when
      // it returns true, carrying out the write is left to the interceptor, which can use the
      // delegate.
      set {
        if (!SetInterceptor<Organisation>("Organisation", value, delegate {
          OrganisationImpl = value;
        })) {
          OrganisationImpl = value;
        }
      }
    }

    private Organisation OrganisationImpl {
      get { 
        // The parent is looked up with the persistence manager's default query strategy, so
        // whether this reads from cache or database follows that setting.
        return 
          GetParent<Organisation>(EntityRelations.Organisation_StandingDataRole, PersistenceManager.DefaultQueryStrategy);
      }
      set {
        // Assigning null clears the foreign key column rather than leaving the old key behind.
        if (value == null) {
          SetNull(OrganisationIDColumn);
        } else {
          // Copies the key from the parent's OrganisationIDColumn into this row's
          // OrganisationIDColumn, so the link rests on the key value and not on an object
          // reference.
          SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
        }
        // Raised for the navigation name as well as for any column change, so bindings on
        // Organisation refresh after both the null and the non-null branch.
        OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
      }
    }

    #endregion Organisation

    #region RoleType

    /// <summary>
    /// Parent navigation to the role type; its key column is RoleTypeID, the same column the
    /// SqlWhereClause filter tests.
    /// </summary>
    [RelationProperty("RoleType_StandingDataRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType pResult;
        if (GetInterceptor<RoleType>("RoleType", delegate {
          return RoleTypeImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleTypeImpl;
      }
      set {
        if (!SetInterceptor<RoleType>("RoleType", value, delegate {
          RoleTypeImpl = value;
        })) {
          RoleTypeImpl = value;
        }
      }
    }

    /// <summary>
    /// Works like OrganisationImpl: null clears RoleTypeIDColumn, any other value copies its
    /// RoleTypeIDColumn key, and PropertyChanged is raised for "RoleType" either way.
    /// </summary>
    private RoleType RoleTypeImpl {
      get { 
        return 
          GetParent<RoleType>(EntityRelations.RoleType_StandingDataRole, PersistenceManager.DefaultQueryStrategy);
      }
      set {
        if (value == null) {
          SetNull(RoleTypeIDColumn);
        } else {
          SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
        }
        OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
      }
    }

    #endregion RoleType

    #region Settings

    /// <summary>
    /// Child settings of this role, reached through the StandingDataRole_StandingDataRoleSetting
    /// relation; that table's RoleID column is mapped in StandingDataRoleSettingDataTable.
    /// </summary>
    [RelationProperty("StandingDataRole_StandingDataRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<StandingDataRoleSetting> Settings {
      get {
        ReadOnlyEntityList<StandingDataRoleSetting> pResult;
        if (GetInterceptor<ReadOnlyEntityList<StandingDataRoleSetting>>("Settings", delegate {
          return SettingsImpl;
        }, out pResult)) {
          return pResult;                
        }
        return SettingsImpl;
      }
    }
    
    private ReadOnlyEntityList<StandingDataRoleSetting> SettingsImpl {
      get { return GetManagedChildren<StandingDataRoleSetting>(EntityRelations.StandingDataRole_StandingDataRoleSetting); }
    }
    
    #endregion Settings

    #endregion Navigation Properties

    #region Columns

    #region RoleID

    /// <summary>
    /// Each Column property passes through to the matching column on TypedTable, so all rows of one
    /// table share the same DataColumn objects.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn {
      get { return (TypedTable.RoleIDColumn); }
    }
    /// <summary>
    /// RoleID has a getter only, so this class offers no way to assign the key through a property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get { 
        Guid pResult;
        if (GetInterceptor<Guid>("RoleID", delegate {
          return RoleIDImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleIDImpl;
      }
    }
    
    /// <summary>
    /// The last argument of GetColumnValue is false here, matching the non-nullable Guid result;
    /// columns read with true, such as RoleTypeID, are cast to nullable or reference types.
    /// </summary>
    private Guid RoleIDImpl {
      get { 
        return ((Guid) GetColumnValue(RoleIDColumn, typeof(Guid), false)); 
      }
    }
    
    #endregion RoleID

    #region RoleTypeID

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleTypeIDColumn {
      get { return (TypedTable.RoleTypeIDColumn); }
    }
    /// <summary>
    /// Nullable Guid: a row with no role type yields null rather than Guid.Empty, and assigning
    /// null through this property is allowed.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? RoleTypeID {
      get { 
        Guid? pResult;
        if (GetInterceptor<Guid?>("RoleTypeID", delegate {
          return RoleTypeIDImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleTypeIDImpl;
      }
      set { 
        if (!SetInterceptor<Guid?>("RoleTypeID", value, delegate {
          RoleTypeIDImpl = value;
        })) {
          RoleTypeIDImpl = value;
        }
      }
    }

    private Guid? RoleTypeIDImpl {
      get { 
        // Reads the column as Guid with the nullable flag true, then casts to Guid?, so the stored
        // value may be missing.
        return ((Guid?) GetColumnValue(RoleTypeIDColumn, typeof(Guid), true)); 
      }
      set {
        // Writes the raw key value without raising PropertyChanged for "RoleType"; only the
        // RoleType setter raises that name.
        SetColumnValue(RoleTypeIDColumn, value);
      }
    }

    #endregion RoleTypeID

    #region OrganisationID

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OrganisationIDColumn {
      get { return (TypedTable.OrganisationIDColumn); }
    }
    /// <summary>
    /// Non-nullable Guid, read with the nullable flag false, unlike RoleTypeID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OrganisationID {
      get { 
        Guid pResult;
        if (GetInterceptor<Guid>("OrganisationID", delegate {
          return OrganisationIDImpl;
        }, out pResult)) {
          return pResult;                
        }
        return OrganisationIDImpl;
      }
      set { 
        if (!SetInterceptor<Guid>("OrganisationID", value, delegate {
          OrganisationIDImpl = value;
        })) {
          OrganisationIDImpl = value;
        }
      }
    }
    
    /// <summary>
    /// Setting OrganisationID writes only the key column; the Organisation property resolves the
    /// new parent on its next read, since nothing is cached here.
    /// </summary>
    private Guid OrganisationIDImpl {
      get { 
        return ((Guid) GetColumnValue(OrganisationIDColumn, typeof(Guid), false)); 
      }
      set {
        SetColumnValue(OrganisationIDColumn, value);
      }
    }
    
    #endregion OrganisationID

    #region RoleName

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleNameColumn {
      get { return (TypedTable.RoleNameColumn); }
    }
    /// <summary>
    /// RoleName is limited to 50 characters and is read with the nullable flag false.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(String))]
    public virtual String RoleName {
      get { 
        String pResult;
        if (GetInterceptor<String>("RoleName", delegate {
          return RoleNameImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleNameImpl;
      }
      set { 
        if (!SetInterceptor<String>("RoleName", value, delegate {
          RoleNameImpl = value;
        })) {
          RoleNameImpl = value;
        }
      }
    }
    
    /// <summary>
    /// The column value is cast straight to string; the nullable flag passed to GetColumnValue is
    /// what separates this column from PrintClientName and Description.
    /// </summary>
    private String RoleNameImpl {
      get { 
        return ((string) GetColumnValue(RoleNameColumn, typeof(String), false)); 
      }
      set {
        SetColumnValue(RoleNameColumn, value);
      }
    }
    
    #endregion RoleName

    #region PrintClientName

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintClientNameColumn {
      get { return (TypedTable.PrintClientNameColumn); }
    }
    /// <summary>
    /// PrintClientName is limited to 50 characters and is read with the nullable flag true, so it
    /// may come back null.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(String))]
    public virtual String PrintClientName {
      get { 
        String pResult;
        if (GetInterceptor<String>("PrintClientName", delegate {
          return PrintClientNameImpl;
        }, out pResult)) {
          return pResult;                
        }
        return PrintClientNameImpl;
      }
      set { 
        if (!SetInterceptor<String>("PrintClientName", value, delegate {
          PrintClientNameImpl = value;
        })) {
          PrintClientNameImpl = value;
        }
      }
    }

    private String PrintClientNameImpl {
      get { 
        return ((string) GetColumnValue(PrintClientNameColumn, typeof(String), true)); 
      }
      set {
        SetColumnValue(PrintClientNameColumn, value);
      }
    }

    #endregion PrintClientName

    #region Description

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get { return (TypedTable.DescriptionColumn); }
    }
    /// <summary>
    /// Description allows up to 300 characters and is read as nullable.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(String))]
    public virtual String Description {
      get { 
        String pResult;
        if (GetInterceptor<String>("Description", delegate {
          return DescriptionImpl;
        }, out pResult)) {
          return pResult;                
        }
        return DescriptionImpl;
      }
      set { 
        if (!SetInterceptor<String>("Description", value, delegate {
          DescriptionImpl = value;
        })) {
          DescriptionImpl = value;
        }
      }
    }

    private String DescriptionImpl {
      get { 
        return ((string) GetColumnValue(DescriptionColumn, typeof(String), true)); 
      }
      set {
        SetColumnValue(DescriptionColumn, value);
      }
    }

    #endregion Description

    #region RoleSettings

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleSettingsColumn {
      get { return (TypedTable.RoleSettingsColumn); }
    }
    /// <summary>
    /// RoleSettings is a large nullable text column; its length limit is much larger than that of
    /// any other string column in this class.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual String RoleSettings {
      get { 
        String pResult;
        if (GetInterceptor<String>("RoleSettings", delegate {
          return RoleSettingsImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RoleSettingsImpl;
      }
      set { 
        if (!SetInterceptor<String>("RoleSettings", value, delegate {
          RoleSettingsImpl = value;
        })) {
          RoleSettingsImpl = value;
        }
      }
    }

    private String RoleSettingsImpl {
      get { 
        return ((string) GetColumnValue(RoleSettingsColumn, typeof(String), true)); 
      }
      set {
        SetColumnValue(RoleSettingsColumn, value);
      }
    }

    #endregion RoleSettings

    #region CreatedOn

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return (TypedTable.CreatedOnColumn); }
    }
    /// <summary>
    /// CreatedOn, CreatedBy, ModifiedOn and ModifiedBy are ordinary read-write properties; nothing
    /// in this class fills them in on its own.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { 
        DateTime pResult;
        if (GetInterceptor<DateTime>("CreatedOn", delegate {
          return CreatedOnImpl;
        }, out pResult)) {
          return pResult;                
        }
        return CreatedOnImpl;
      }
      set { 
        if (!SetInterceptor<DateTime>("CreatedOn", value, delegate {
          CreatedOnImpl = value;
        })) {
          CreatedOnImpl = value;
        }
      }
    }
    
    private DateTime CreatedOnImpl {
      get { 
        return ((DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false)); 
      }
      set {
        SetColumnValue(CreatedOnColumn, value);
      }
    }
    
    #endregion CreatedOn

    #region CreatedBy

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return (TypedTable.CreatedByColumn); }
    }
    /// <summary>
    /// CreatedBy and ModifiedBy are limited to 85 characters and are read with the nullable flag
    /// false.
    /// </summary>
    [MaxTextLength(85)]
    [DBDataType(typeof(String))]
    public virtual String CreatedBy {
      get { 
        String pResult;
        if (GetInterceptor<String>("CreatedBy", delegate {
          return CreatedByImpl;
        }, out pResult)) {
          return pResult;                
        }
        return CreatedByImpl;
      }
      set { 
        if (!SetInterceptor<String>("CreatedBy", value, delegate {
          CreatedByImpl = value;
        })) {
          CreatedByImpl = value;
        }
      }
    }
    
    private String CreatedByImpl {
      get { 
        return ((string) GetColumnValue(CreatedByColumn, typeof(String), false)); 
      }
      set {
        SetColumnValue(CreatedByColumn, value);
      }
    }
    
    #endregion CreatedBy

    #region ModifiedOn

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return (TypedTable.ModifiedOnColumn); }
    }
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ModifiedOn {
      get { 
        DateTime pResult;
        if (GetInterceptor<DateTime>("ModifiedOn", delegate {
          return ModifiedOnImpl;
        }, out pResult)) {
          return pResult;                
        }
        return ModifiedOnImpl;
      }
      set { 
        if (!SetInterceptor<DateTime>("ModifiedOn", value, delegate {
          ModifiedOnImpl = value;
        })) {
          ModifiedOnImpl = value;
        }
      }
    }
    
    private DateTime ModifiedOnImpl {
      get { 
        return ((DateTime) GetColumnValue(ModifiedOnColumn, typeof(DateTime), false)); 
      }
      set {
        SetColumnValue(ModifiedOnColumn, value);
      }
    }
    
    #endregion ModifiedOn

    #region ModifiedBy

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get { return (TypedTable.ModifiedByColumn); }
    }
    [MaxTextLength(85)]
    [DBDataType(typeof(String))]
    public virtual String ModifiedBy {
      get { 
        String pResult;
        if (GetInterceptor<String>("ModifiedBy", delegate {
          return ModifiedByImpl;
        }, out pResult)) {
          return pResult;                
        }
        return ModifiedByImpl;
      }
      set { 
        if (!SetInterceptor<String>("ModifiedBy", value, delegate {
          ModifiedByImpl = value;
        })) {
          ModifiedByImpl = value;
        }
      }
    }
    
    private String ModifiedByImpl {
      get { 
        return ((string) GetColumnValue(ModifiedByColumn, typeof(String), false)); 
      }
      set {
        SetColumnValue(ModifiedByColumn, value);
      }
    }
    
    #endregion ModifiedBy

    #region RowVersion

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return (TypedTable.RowVersionColumn); }
    }
    /// <summary>
    /// RowVersion has a public setter like the other columns; the related table for settings names
    /// this column as its concurrency column.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { 
        Int32 pResult;
        if (GetInterceptor<Int32>("RowVersion", delegate {
          return RowVersionImpl;
        }, out pResult)) {
          return pResult;                
        }
        return RowVersionImpl;
      }
      set { 
        if (!SetInterceptor<Int32>("RowVersion", value, delegate {
          RowVersionImpl = value;
        })) {
          RowVersionImpl = value;
        }
      }
    }
    
    /// <summary>
    /// The value is unboxed to int with the nullable flag false, matching the non-nullable Int32
    /// property.
    /// </summary>
    private Int32 RowVersionImpl {
      get { 
        return ((int) GetColumnValue(RowVersionColumn, typeof(Int32), false)); 
      }
      set {
        SetColumnValue(RowVersionColumn, value);
      }
    }
    
    #endregion RowVersion

    #endregion Columns

    #region EntityColumn (Friend) Fields

    #region RoleIDEntityColumn

    /// <summary>
    /// Static column descriptors are tied to the concrete StandingDataRole type, not to this
    /// abstract row class; each gives the column name and the CLR type used by its property.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "RoleID", 
      typeof(Guid), 
      false, 
      true, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion RoleIDEntityColumn

    #region RoleTypeIDEntityColumn

    /// <summary>
    /// The first flag is true exactly for RoleTypeID, PrintClientName, Description and
    /// RoleSettings, the same columns whose getters pass true to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "RoleTypeID", 
      typeof(Guid), 
      true, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion RoleTypeIDEntityColumn

    #region OrganisationIDEntityColumn

    /// <summary>
    /// The second flag is true only in the RoleID descriptor; OrganisationID, like all the others,
    /// passes false there.
    /// </summary>
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "OrganisationID", 
      typeof(Guid), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion OrganisationIDEntityColumn

    #region RoleNameEntityColumn

    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "RoleName", 
      typeof(String), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion RoleNameEntityColumn

    #region PrintClientNameEntityColumn

    /// <summary>
    /// Each descriptor uses DataSourceAccessType.ReadWrite, including RoleID, even though its
    /// property has no setter.
    /// </summary>
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "PrintClientName", 
      typeof(String), 
      true, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion PrintClientNameEntityColumn

    #region DescriptionEntityColumn

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "Description", 
      typeof(String), 
      true, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion DescriptionEntityColumn

    #region RoleSettingsEntityColumn

    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "RoleSettings", 
      typeof(String), 
      true, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion RoleSettingsEntityColumn

    #region CreatedOnEntityColumn

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "CreatedOn", 
      typeof(DateTime), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion CreatedOnEntityColumn

    #region CreatedByEntityColumn

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "CreatedBy", 
      typeof(String), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion CreatedByEntityColumn

    #region ModifiedOnEntityColumn

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "ModifiedOn", 
      typeof(DateTime), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion ModifiedOnEntityColumn

    #region ModifiedByEntityColumn

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "ModifiedBy", 
      typeof(String), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion ModifiedByEntityColumn

    #region RowVersionEntityColumn

    /// <summary>
    /// RowVersion's descriptor uses Int32, matching the unboxing to int in RowVersionImpl.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
      typeof(StandingDataRole), 
      "RowVersion", 
      typeof(Int32), 
      false, 
      false, 
      false
      , DataSourceAccessType.ReadWrite
      );

    #endregion RowVersionEntityColumn
    #endregion EntityColumn (Friend) Fields
  } // End of class StandingDataRoleDataRow

} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
