/*
 * Maps the System.Role table of the "default" data source onto a typed DataTable and an abstract
 * entity row whose queries are limited to roles of the role type keyed 'IO'. The table class
 * creates ImportOceanRole rows, caches its twelve DataColumn objects on first use, renames the
 * source column RoleID to ImportOceanRoleID and names RowVersion as the concurrency column. The
 * row class reaches those columns through TypedTable. Each property getter and setter first offers
 * the call to GetInterceptor or SetInterceptor and otherwise falls back to a private Impl method
 * that reads or writes the column. Relation properties fetch child lists or the parent RoleType
 * through named EntityRelations, and static EntityColumn fields record each column's name, type
 * and flags.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region TableInfo

  /// <summary>
  /// Typed table for the row type ImportOceanRole; hidden from binding browsers. It adds column
  /// accessors, the source mapping and captions to what RoleBaseDataTable supplies.
  /// </summary>
  [Serializable,
  BindingBrowsable(false)]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", 
  "CA1506:AvoidExcessiveClassCoupling", 
  Justification="This is a generated class - which frequently means it's tightly coupled.")]
  public class ImportOceanRoleDataTable : RoleBaseDataTable, IRdbTable {
    #region Constructors

    /// <summary>
    /// Parameterless constructor; all setup is left to the base table.
    /// </summary>
    public ImportOceanRoleDataTable() : base() {      
    }

    /// <summary>
    /// Deserialization constructor; it hands the serialized state to the base class unchanged, so
    /// any fields this class adds are not restored here. The cached column fields start null and
    /// are looked up again on first use.
    /// </summary>
    protected ImportOceanRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
      base(pInfo, pContext) {
      // Standard serialization code.      
    }
    #endregion
    #region Abstract Member Overrides

    /// <summary>
    /// Row factory called by DataTable when a new row is needed. It must build ImportOceanRole and
    /// not the abstract ImportOceanRoleDataRow, which cannot be instantiated.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ImportOceanRole(pRowBuilder);      
    }
    
    /// <summary>
    /// Must name the same type that NewRowFromBuilder creates, or rows and reported row type
    /// disagree.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(ImportOceanRole);
      
    }
    /// <summary>
    /// Key used to pick the data source; a fixed "default" means every instance of this table uses
    /// the same source.
    /// </summary>
    public override string DataSourceKeyName {
      get { 
        return "default";
        
      }
    }
    #endregion
    #region Column Accessors
    
    /// <summary>
    /// Each column accessor follows one pattern: the first call looks the column up by its
    /// table-side name through GetColumn and stores it in the matching m...Column field, and later
    /// calls return the cached object. Each name must match the target side of a mapping added in
    /// CreateTableMappingInfo, for example "ImportOceanRoleID", not the source name "RoleID".
    /// </summary>
    public System.Data.DataColumn ImportOceanRoleIDColumn {
      get {
        if (mImportOceanRoleIDColumn == null)
          mImportOceanRoleIDColumn = GetColumn("ImportOceanRoleID", true);
        return mImportOceanRoleIDColumn;
      }
    }
    
    public System.Data.DataColumn RoleTypeIDColumn {
      get {
        if (mRoleTypeIDColumn == null)
          mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
        return mRoleTypeIDColumn;
      }
    }
    
    public System.Data.DataColumn RoleNameColumn {
      get {
        if (mRoleNameColumn == null)
          mRoleNameColumn = GetColumn("RoleName", true);
        return mRoleNameColumn;
      }
    }
    
    public System.Data.DataColumn OrganisationIDColumn {
      get {
        if (mOrganisationIDColumn == null)
          mOrganisationIDColumn = GetColumn("OrganisationID", true);
        return mOrganisationIDColumn;
      }
    }
    
    public System.Data.DataColumn PrintClientNameColumn {
      get {
        if (mPrintClientNameColumn == null)
          mPrintClientNameColumn = GetColumn("PrintClientName", true);
        return mPrintClientNameColumn;
      }
    }
    
    public System.Data.DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn == null)
          mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    
    public System.Data.DataColumn RoleSettingsColumn {
      get {
        if (mRoleSettingsColumn == null)
          mRoleSettingsColumn = GetColumn("RoleSettings", true);
        return mRoleSettingsColumn;
      }
    }
    
    public System.Data.DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn == null)
          mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }
    
    public System.Data.DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn == null)
          mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }
    
    public System.Data.DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn == null)
          mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    
    public System.Data.DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn == null)
          mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }
    
    public System.Data.DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn == null)
          mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion
    #region Column Variable Declarations

    /// <summary>
    /// Cache fields for the column accessors above; null until the first read of the matching
    /// property.
    /// </summary>
    private System.Data.DataColumn mImportOceanRoleIDColumn;
    private System.Data.DataColumn mRoleTypeIDColumn;
    private System.Data.DataColumn mRoleNameColumn;
    private System.Data.DataColumn mOrganisationIDColumn;
    private System.Data.DataColumn mPrintClientNameColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mRoleSettingsColumn;
    private System.Data.DataColumn mCreatedOnColumn;
    private System.Data.DataColumn mCreatedByColumn;
    private System.Data.DataColumn mModifiedOnColumn;
    private System.Data.DataColumn mModifiedByColumn;
    private System.Data.DataColumn mRowVersionColumn;

    #endregion
    #region TableMapping
    
    /// <summary>
    /// Builds the mapping between this table and the database table System.Role. The row-level
    /// SqlWhereClause limits which Role rows apply.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo lInfo = new RdbTableMappingInfo(this);      
      lInfo.SourceOwnerName = "System";
      lInfo.SourceTableName = "Role";
      // Naming RowVersion as the concurrency column ties updates to the RowVersion value the row
      // was loaded with.
      lInfo.ConcurrencyColumnName = "RowVersion";
      // Every source column is selected; the mappings below then give the table-side names.
      lInfo.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection lColMappings = 
        lInfo.TableMapping.ColumnMappings;
      // Clearing first keeps only the twelve pairs added below in the collection.
      lColMappings.Clear();
      // The only renamed column: source RoleID becomes ImportOceanRoleID. All other source columns
      // keep their names.
      lColMappings.Add("RoleID", "ImportOceanRoleID");
      lColMappings.Add("RoleTypeID", "RoleTypeID");
      lColMappings.Add("RoleName", "RoleName");
      lColMappings.Add("OrganisationID", "OrganisationID");
      lColMappings.Add("PrintClientName", "PrintClientName");
      lColMappings.Add("Description", "Description");
      lColMappings.Add("RoleSettings", "RoleSettings");
      lColMappings.Add("CreatedOn", "CreatedOn");
      lColMappings.Add("CreatedBy", "CreatedBy");
      lColMappings.Add("ModifiedOn", "ModifiedOn");
      lColMappings.Add("ModifiedBy", "ModifiedBy");
      lColMappings.Add("RowVersion", "RowVersion");
      return lInfo;
    }
    
    /// <summary>
    /// Adds nothing to the base update step; kept as an override point.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion
    #region Manual Edits / Code Additions
    #endregion
    #region InitColumnProperties
    
    /// <summary>
    /// Base setup runs first, then captions. Reading each accessor here also fills its cache field.
    /// </summary>
    public override void InitColumnProperties()  {
      base.InitColumnProperties();      
      // The caption keeps the source name "RoleID" even though the column is ImportOceanRoleID, so
      // user-facing labels show the database name.
      ImportOceanRoleIDColumn.Caption = "RoleID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
      RoleNameColumn.Caption = "RoleName";
      OrganisationIDColumn.Caption = "OrganisationID";
      PrintClientNameColumn.Caption = "PrintClientName";
      DescriptionColumn.Caption = "Description";
      RoleSettingsColumn.Caption = "RoleSettings";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
  #endregion
  #region Entity
  
  /// <summary>
  /// Abstract entity base for import ocean roles. It exposes the columns of
  /// ImportOceanRoleDataTable as typed properties, the relations to access rights, settings,
  /// memberships and RoleType, and per-column metadata.
  /// </summary>
  [Serializable]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", 
  "CA1506:AvoidExcessiveClassCoupling", 
  Justification="This is a generated class - which frequently means it's tightly coupled.")]
  public abstract class ImportOceanRoleDataRow : RoleBase, FensaFen.Persistence.Rdb.IRdbEntity {
    #region Properties
    
    /// <summary>
    /// Casts the untyped Table to ImportOceanRoleDataTable; the cast throws if the row belongs to a
    /// table of another type.
    /// </summary>
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public  ImportOceanRoleDataTable TypedTable {
      get {
        return ((ImportOceanRoleDataTable)(Table));
      }
    }
    
    /// <summary>
    /// Static link from the row type to its table type, readable without an instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(ImportOceanRoleDataTable);
      
    }
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { 
        // Filter that keeps only Role rows whose RoleTypeID belongs to the System.RoleType row
        // with RoleTypeKey 'IO'. Other role kinds stored in the same table are left out.
        return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = \'IO\')))";
        
      }
    }
    // EntityType API.
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Fixed at false: queries for this entity do not ask for DISTINCT.
      get { 
        return false;
        
      }
    }
    // Relation properties.
    
    [RelationProperty("ImportOceanRole_AccessRight", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRight> AccessRights {
      // Every relation and column getter uses the same flow. GetInterceptor receives the property
      // name and a delegate to the Impl method. When it returns true, its out value is the result.
      // When it returns false, the Impl method is called directly.
      get {
        ReadOnlyEntityList<AccessRight> rValue;
        if (GetInterceptor<ReadOnlyEntityList<AccessRight>>
            ("AccessRights", 
            delegate() { return GetAccessRightsImpl();}, out rValue))
          return rValue;
        return GetAccessRightsImpl();
      }
    }
    
    /// <summary>
    /// Children found through the relation ImportOceanRole_AccessRight, returned as a read-only
    /// list.
    /// </summary>
    private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      return GetManagedChildren<AccessRight>(EntityRelations.ImportOceanRole_AccessRight);
    }
    
    [RelationProperty("ImportOceanRole_ImportOceanRoleSetting", 
    QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ImportOceanRoleSetting> Settings {
      get {
        ReadOnlyEntityList<ImportOceanRoleSetting> rValue;
        if (GetInterceptor<ReadOnlyEntityList<ImportOceanRoleSetting>>
            ("Settings", 
            delegate() { return GetSettingsImpl();}, out rValue))
          return rValue;
        return GetSettingsImpl();
      }
    }
    
    /// <summary>
    /// Children found through the relation ImportOceanRole_ImportOceanRoleSetting. This list is
    /// separate from the RoleSettings string column further down.
    /// </summary>
    private ReadOnlyEntityList<ImportOceanRoleSetting> GetSettingsImpl() {
      return GetManagedChildren<ImportOceanRoleSetting>(EntityRelations.ImportOceanRole_ImportOceanRoleSetting);
    }
    
    [RelationProperty("ImportOceanRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> rValue;
        if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", 
            delegate() { return GetRoleMembershipsImpl();}, out rValue))
          return rValue;
        return GetRoleMembershipsImpl();
      }
    }
    
    /// <summary>
    /// Children found through the relation ImportOceanRole_RoleMembership.
    /// </summary>
    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      return GetManagedChildren<RoleMembership>(EntityRelations.ImportOceanRole_RoleMembership);
    }
    
    [RelationProperty("RoleType_ImportOceanRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      // Parent lookup, going from this row's RoleTypeID to a RoleType entity.
      get {
        RoleType rValue;
        if (GetInterceptor<RoleType>("RoleType", 
            delegate() { return GetRoleTypeImpl();}, out rValue))
          return rValue;
        return GetRoleTypeImpl();
      }
      // Every setter uses the same flow: SetInterceptor gets the name, the new value and a
      // delegate to the Impl setter. The Impl setter is called directly only when SetInterceptor
      // returns false.
      set {
        if (!SetInterceptor<RoleType>("RoleType", value, 
            delegate(RoleType pValue) { SetRoleTypeImpl(pValue);}))
          SetRoleTypeImpl(value);
      }
    }
    
    /// <summary>
    /// The parent is fetched with the persistence manager's default query strategy.
    /// </summary>
    private RoleType GetRoleTypeImpl() {
      return GetParent<RoleType>(EntityRelations.RoleType_ImportOceanRole, 
      PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Setting RoleType only writes the foreign key. A null parent clears RoleTypeID; otherwise the
    /// parent's RoleTypeID value is copied into this row's RoleTypeID column.
    /// </summary>
    private void SetRoleTypeImpl(RoleType value) {
      if (value == null)
        SetNull(RoleTypeIDColumn);
      else
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      // The change is announced as "RoleType" in both cases, even though the column that changed
      // is RoleTypeID.
      OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }
    // Entity properties.
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ImportOceanRoleIDColumn {
      // Each ...Column property forwards to the cached column on TypedTable, so it needs the row
      // to belong to an ImportOceanRoleDataTable.
      get {
        return TypedTable.ImportOceanRoleIDColumn;
        
      }
    }
    /// <summary>
    /// Key property, mapped from source RoleID. It has a getter only, so this class offers no way
    /// to assign it.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ImportOceanRoleID {
      get {
        System.Guid rValue;
        if (GetInterceptor<System.Guid>("ImportOceanRoleID", 
            delegate() { return GetImportOceanRoleIDImpl();}, out rValue))
          return rValue;
        return GetImportOceanRoleIDImpl();
      }
    }
    
    private System.Guid GetImportOceanRoleIDImpl() {
      // The third GetColumnValue argument is false here and for RoleName, OrganisationID,
      // CreatedOn, CreatedBy, ModifiedOn, ModifiedBy and RowVersion. It is true only for
      // RoleTypeID, PrintClientName, Description and RoleSettings.
      return ((System.Guid)(GetColumnValue(ImportOceanRoleIDColumn, typeof(System.Guid), false)));
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RoleTypeIDColumn {
      get {
        return TypedTable.RoleTypeIDColumn;
        
      }
    }
    /// <summary>
    /// RoleTypeID is the one Guid column exposed as Nullable, matching the SetNull branch in
    /// SetRoleTypeImpl.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual Nullable<System.Guid> RoleTypeID {
      get {
        Nullable<System.Guid> rValue;
        if (GetInterceptor<Nullable<System.Guid>>("RoleTypeID", 
            delegate() { return GetRoleTypeIDImpl();}, out rValue))
          return rValue;
        return GetRoleTypeIDImpl();
      }
      set {
        if (!SetInterceptor<Nullable<System.Guid>>("RoleTypeID", value, 
            delegate(Nullable<System.Guid> pValue) { SetRoleTypeIDImpl(pValue);}))
          SetRoleTypeIDImpl(value);
      }
    }
    
    private Nullable<System.Guid> GetRoleTypeIDImpl() {
      // The value is asked for as Guid and cast to Nullable<Guid>, so callers get Guid? even when
      // the column holds a value.
      return ((Nullable<System.Guid>)(GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true)));
      
    }
    
    /// <summary>
    /// Writes the raw key only; unlike SetRoleTypeImpl, no "RoleType" change notification is raised
    /// here.
    /// </summary>
    private void SetRoleTypeIDImpl(Nullable<System.Guid> value) {
      SetColumnValue(RoleTypeIDColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RoleNameColumn {
      get {
        return TypedTable.RoleNameColumn;
        
      }
    }
    /// <summary>
    /// Text limits are given by MaxTextLength attributes: 50 here and for PrintClientName, 300 for
    /// Description, 85 for CreatedBy and ModifiedBy.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string RoleName {
      get {
        string rValue;
        if (GetInterceptor<string>("RoleName", 
            delegate() { return GetRoleNameImpl();}, out rValue))
          return rValue;
        return GetRoleNameImpl();
      }
      set {
        if (!SetInterceptor<string>("RoleName", value, 
            delegate(string pValue) { SetRoleNameImpl(pValue);}))
          SetRoleNameImpl(value);
      }
    }
    
    /// <summary>
    /// Every string getter casts the column value to string, so the nullable flag passed to
    /// GetColumnValue decides how a missing value reaches the cast.
    /// </summary>
    private string GetRoleNameImpl() {
      return ((string)(GetColumnValue(RoleNameColumn, typeof(string), false)));
      
    }
    
    private void SetRoleNameImpl(string value) {
      SetColumnValue(RoleNameColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn OrganisationIDColumn {
      get {
        return TypedTable.OrganisationIDColumn;
        
      }
    }
    /// <summary>
    /// Non-nullable Guid with a setter; the getter passes false to GetColumnValue, as the key
    /// getter does.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get {
        System.Guid rValue;
        if (GetInterceptor<System.Guid>("OrganisationID", 
            delegate() { return GetOrganisationIDImpl();}, out rValue))
          return rValue;
        return GetOrganisationIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("OrganisationID", value, 
            delegate(System.Guid pValue) { SetOrganisationIDImpl(pValue);}))
          SetOrganisationIDImpl(value);
      }
    }
    
    private System.Guid GetOrganisationIDImpl() {
      return ((System.Guid)(GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false)));
      
    }
    
    private void SetOrganisationIDImpl(System.Guid value) {
      SetColumnValue(OrganisationIDColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn PrintClientNameColumn {
      get {
        return TypedTable.PrintClientNameColumn;
        
      }
    }
    /// <summary>
    /// Optional text; its getter and its EntityColumn both carry the true flag.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string PrintClientName {
      get {
        string rValue;
        if (GetInterceptor<string>("PrintClientName", 
            delegate() { return GetPrintClientNameImpl();}, out rValue))
          return rValue;
        return GetPrintClientNameImpl();
      }
      set {
        if (!SetInterceptor<string>("PrintClientName", value, 
            delegate(string pValue) { SetPrintClientNameImpl(pValue);}))
          SetPrintClientNameImpl(value);
      }
    }
    
    private string GetPrintClientNameImpl() {
      return ((string)(GetColumnValue(PrintClientNameColumn, typeof(string), true)));
      
    }
    
    private void SetPrintClientNameImpl(string value) {
      SetColumnValue(PrintClientNameColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
        return TypedTable.DescriptionColumn;
        
      }
    }
    /// <summary>
    /// Optional text of up to 300 characters.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string rValue;
        if (GetInterceptor<string>("Description", 
            delegate() { return GetDescriptionImpl();}, out rValue))
          return rValue;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<string>("Description", value, 
            delegate(string pValue) { SetDescriptionImpl(pValue);}))
          SetDescriptionImpl(value);
      }
    }
    
    private string GetDescriptionImpl() {
      return ((string)(GetColumnValue(DescriptionColumn, typeof(string), true)));
      
    }
    
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RoleSettingsColumn {
      get {
        return TypedTable.RoleSettingsColumn;
        
      }
    }
    /// <summary>
    /// String column with the largest stated limit in this class. It is unrelated to the Settings
    /// relation above.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(string))]
    public virtual string RoleSettings {
      get {
        string rValue;
        if (GetInterceptor<string>("RoleSettings", 
            delegate() { return GetRoleSettingsImpl();}, out rValue))
          return rValue;
        return GetRoleSettingsImpl();
      }
      set {
        if (!SetInterceptor<string>("RoleSettings", value, 
            delegate(string pValue) { SetRoleSettingsImpl(pValue);}))
          SetRoleSettingsImpl(value);
      }
    }
    
    private string GetRoleSettingsImpl() {
      return ((string)(GetColumnValue(RoleSettingsColumn, typeof(string), true)));
      
    }
    
    private void SetRoleSettingsImpl(string value) {
      SetColumnValue(RoleSettingsColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CreatedOnColumn {
      get {
        return TypedTable.CreatedOnColumn;
        
      }
    }
    /// <summary>
    /// The created and modified audit columns are plain read-write properties, and each getter
    /// passes false to GetColumnValue. Nothing in this class fills them in automatically.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime rValue;
        if (GetInterceptor<System.DateTime>("CreatedOn", 
            delegate() { return GetCreatedOnImpl();}, out rValue))
          return rValue;
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime>("CreatedOn", value, 
            delegate(System.DateTime pValue) { SetCreatedOnImpl(pValue);}))
          SetCreatedOnImpl(value);
      }
    }
    
    private System.DateTime GetCreatedOnImpl() {
      return ((System.DateTime)(GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false)));
      
    }
    
    private void SetCreatedOnImpl(System.DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CreatedByColumn {
      get {
        return TypedTable.CreatedByColumn;
        
      }
    }
    [MaxTextLength(85)]
    [DBDataType(typeof(string))]
    public virtual string CreatedBy {
      get {
        string rValue;
        if (GetInterceptor<string>("CreatedBy", 
            delegate() { return GetCreatedByImpl();}, out rValue))
          return rValue;
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor<string>("CreatedBy", value, 
            delegate(string pValue) { SetCreatedByImpl(pValue);}))
          SetCreatedByImpl(value);
      }
    }
    
    private string GetCreatedByImpl() {
      return ((string)(GetColumnValue(CreatedByColumn, typeof(string), false)));
      
    }
    
    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get {
        return TypedTable.ModifiedOnColumn;
        
      }
    }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime rValue;
        if (GetInterceptor<System.DateTime>("ModifiedOn", 
            delegate() { return GetModifiedOnImpl();}, out rValue))
          return rValue;
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime>("ModifiedOn", value, 
            delegate(System.DateTime pValue) { SetModifiedOnImpl(pValue);}))
          SetModifiedOnImpl(value);
      }
    }
    
    private System.DateTime GetModifiedOnImpl() {
      return ((System.DateTime)(GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false)));
      
    }
    
    private void SetModifiedOnImpl(System.DateTime value) {
      SetColumnValue(ModifiedOnColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ModifiedByColumn {
      get {
        return TypedTable.ModifiedByColumn;
        
      }
    }
    [MaxTextLength(85)]
    [DBDataType(typeof(string))]
    public virtual string ModifiedBy {
      get {
        string rValue;
        if (GetInterceptor<string>("ModifiedBy", 
            delegate() { return GetModifiedByImpl();}, out rValue))
          return rValue;
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor<string>("ModifiedBy", value, 
            delegate(string pValue) { SetModifiedByImpl(pValue);}))
          SetModifiedByImpl(value);
      }
    }
    
    private string GetModifiedByImpl() {
      return ((string)(GetColumnValue(ModifiedByColumn, typeof(string), false)));
      
    }
    
    private void SetModifiedByImpl(string value) {
      SetColumnValue(ModifiedByColumn, value);
      
    }
    
    [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
        
      }
    }
    /// <summary>
    /// Concurrency value named in CreateTableMappingInfo. The setter writes it like any other
    /// column, so changing it changes the value an update is compared against.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int rValue;
        if (GetInterceptor<int>("RowVersion", 
            delegate() { return GetRowVersionImpl();}, out rValue))
          return rValue;
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<int>("RowVersion", value, 
            delegate(int pValue) { SetRowVersionImpl(pValue);}))
          SetRowVersionImpl(value);
      }
    }
    
    /// <summary>
    /// Read as int with the false flag, like the other required columns.
    /// </summary>
    private int GetRowVersionImpl() {
      return ((int)(GetColumnValue(RowVersionColumn, typeof(int), false)));
      
    }
    
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
      
    }
    #endregion
    #region Constructors
    
    /// <summary>
    /// Only reachable from derived row types; the DataRowBuilder comes from the table's
    /// NewRowFromBuilder.
    /// </summary>
    protected  ImportOceanRoleDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion
    #region Metadata
    /// <summary>
    /// Column metadata. Every EntityColumn names the ImportOceanRole type, the table-side column
    /// name and its CLR type, followed by two flags and a third false flag, and each is ReadWrite.
    /// The second flag is true only here, on ImportOceanRoleID.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ImportOceanRoleIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "ImportOceanRoleID", typeof(System.Guid),false, true
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The first flag is true for RoleTypeID, PrintClientName, Description and RoleSettings, the
    /// same four columns whose getters pass true to GetColumnValue.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "RoleTypeID", typeof(System.Guid),true, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn RoleNameEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "RoleName", typeof(string),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "OrganisationID", typeof(System.Guid),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "PrintClientName", typeof(string),true, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "Description", typeof(string),true, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "RoleSettings", typeof(string),true, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "CreatedOn", typeof(System.DateTime),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "CreatedBy", typeof(string),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "ModifiedOn", typeof(System.DateTime),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "ModifiedBy", typeof(string),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// RowVersion is declared with the same flags and ReadWrite access as the ordinary required
    /// columns.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
      new FensaFen.Persistence.EntityColumn(typeof(ImportOceanRole), 
      "RowVersion", typeof(int),false, false
     ,false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
