/*
 * Typed data row for a role, limited by SqlWhereClause to rows whose role type has the key 'CW'.
 * It exposes each stored column as a property, its relations to access rights, a settings row,
 * role memberships, an organisation and a role type, and static column metadata. Each getter first
 * offers the read to GetInterceptor and calls its private Impl method only when that returns
 * false; setters do the same through SetInterceptor. The Impl methods read and write through
 * DataColumn objects taken from TypedTable, so the row must belong to a
 * CustomsWarehouseRoleDataTable. Relation setters write the matching key column and then raise
 * PropertyChanged under the relation's name.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Abstract, so instances come from a concrete subclass created through a DataRowBuilder; it
  /// declares no instance fields, and all of its state lives in the table's columns.
  /// </summary>
  [System.SerializableAttribute()]
  public abstract class CustomsWarehouseRoleDataRow : RoleBase, IRdbEntity {
    
    /// <summary>
    /// Only forwards the builder to RoleBase; nothing else is set up here.
    /// </summary>
    protected CustomsWarehouseRoleDataRow(System.Data.DataRowBuilder pRowBuilder) : 
            base(pRowBuilder) {
    }
    
    /// <summary>
    /// Returns the typed Table instance for this Entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public new CustomsWarehouseRoleDataTable TypedTable {
      get {
        // The cast throws InvalidCastException if the row sits in a table of any other type, and
        // every Column property below reads its DataColumn through this cast.
        return ((CustomsWarehouseRoleDataTable)(this.Table));
      }
    }
    
    /// <summary>
    /// Declared with new because a static member cannot be overridden; callers get this table type
    /// only when they call it through this class or a type that inherits it without hiding it
    /// again.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new System.Type GetTableType() {
      return typeof(CustomsWarehouseRoleDataTable);
    }
    
    /// <summary>
    /// Returns the model SQL where clause.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual string SqlWhereClause {
      get {
        // Matches only rows whose RoleTypeID appears among the System.RoleType rows with
        // RoleTypeKey 'CW'. A row whose RoleTypeID is null, or points at another type, is left
        // out. The text starts with a space, so it can be appended straight after other SQL.
        return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = \'CW\')))";
      }
    }
    
    /// <summary>
    /// Indicates whether to use the SQL distinct clause when serializing an instance of this type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual bool ForceSqlDistinct {
      get {
        // Queries for this type are not forced to use DISTINCT; because the property is virtual, a
        // subclass can return true instead.
        return false;
      }
    }
    
    #region "Relationship Properties"
    /// <summary>
    /// Child relation: the AccessRights rows that have this role as their parent, returned as a
    /// read-only list.
    /// </summary>
    [RelationPropertyAttribute("CustomsWarehouseRole_AccessRights", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
      get {
        ReadOnlyEntityList<AccessRights> result;
        // When GetInterceptor returns true it has already filled result, and that value is
        // returned as is; otherwise the value comes straight from the Impl method. Every getter in
        // this class follows the same two steps.
        if (this.GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses", new PropertyGetterCore<ReadOnlyEntityList<AccessRights>>(this.GetAccessRightsesImpl), out result)) {
          return result;
        }
        return this.GetAccessRightsesImpl();
      }
    }
    
    private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl() {
      // GetManagedChildren takes no query strategy, unlike GetChild and GetParent further down,
      // which pass the persistence manager's DefaultQueryStrategy.
      return this.GetManagedChildren<AccessRights>(EntityRelations.CustomsWarehouseRole_AccessRights);
    }
    
    /// <summary>
    /// A single child rather than a list: GetChild yields one CustomsWarehouseRoleSetting for this
    /// role.
    /// </summary>
    [RelationPropertyAttribute("CustomsWarehouseRole_CustomsWarehouseRoleSetting", QueryDirection.ChildQuery)]
    public virtual CustomsWarehouseRoleSetting Settings {
      get {
        CustomsWarehouseRoleSetting result;
        if (this.GetInterceptor<CustomsWarehouseRoleSetting>("Settings", new PropertyGetterCore<CustomsWarehouseRoleSetting>(this.GetSettingsImpl), out result)) {
          return result;
        }
        return this.GetSettingsImpl();
      }
      set {
        // SetInterceptor returns true when an interceptor has handled the assignment; only when it
        // returns false is the Impl setter called here, so the write and its change event run
        // once. Every setter in this class uses this pattern.
        if (!this.SetInterceptor<CustomsWarehouseRoleSetting>("Settings", value, new PropertySetterCore<CustomsWarehouseRoleSetting>(this.SetSettingsImpl))) {
          this.SetSettingsImpl(value);
        }
      }
    }
    
    private CustomsWarehouseRoleSetting GetSettingsImpl() {
      return this.GetChild<CustomsWarehouseRoleSetting>(EntityRelations.CustomsWarehouseRole_CustomsWarehouseRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetSettingsImpl(CustomsWarehouseRoleSetting value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      this.OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
    }
    
    /// <summary>
    /// Read-only list of RoleMembership children, loaded the same way as AccessRightses.
    /// </summary>
    [RelationPropertyAttribute("CustomsWarehouseRole_RoleMembership", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        ReadOnlyEntityList<RoleMembership> result;
        if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", new PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>(this.GetRoleMembershipsImpl), out result)) {
          return result;
        }
        return this.GetRoleMembershipsImpl();
      }
    }
    
    private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      return this.GetManagedChildren<RoleMembership>(EntityRelations.CustomsWarehouseRole_RoleMembership);
    }
    
    /// <summary>
    /// Parent relation: the Organisation loaded by GetParent with the default query strategy, the
    /// counterpart of the OrganisationID column that the setter below writes.
    /// </summary>
    [RelationPropertyAttribute("Organisation_CustomsWarehouseRole", QueryDirection.ParentQuery)]
    public virtual Organisation Organisation {
      get {
        Organisation result;
        if (this.GetInterceptor<Organisation>("Organisation", new PropertyGetterCore<Organisation>(this.GetOrganisationImpl), out result)) {
          return result;
        }
        return this.GetOrganisationImpl();
      }
      set {
        if (!this.SetInterceptor<Organisation>("Organisation", value, new PropertySetterCore<Organisation>(this.SetOrganisationImpl))) {
          this.SetOrganisationImpl(value);
        }
      }
    }
    
    private Organisation GetOrganisationImpl() {
      return this.GetParent<Organisation>(EntityRelations.Organisation_CustomsWarehouseRole, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Keeps the key column in step with the object. A non-null organisation has its OrganisationID
    /// copied into this row, so assigning an Organisation whose OrganisationID is G leaves this
    /// row's OrganisationID equal to G. Null calls SetNull on the column instead.
    /// </summary>
    private void SetOrganisationImpl(Organisation value) {
      if ((value == null)) {
        this.SetNull(OrganisationIDColumn);
      }
      else {
        this.SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
      }
      // Raised after the column write, so handlers that read Organisation or OrganisationID see
      // the new value. The plain OrganisationID setter raises no event of its own in this class.
      this.OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
    }
    
    /// <summary>
    /// Parent RoleType, the same record that SqlWhereClause tests by its RoleTypeKey.
    /// </summary>
    [RelationPropertyAttribute("RoleType_CustomsWarehouseRole", QueryDirection.ParentQuery)]
    public virtual RoleType RoleType {
      get {
        RoleType result;
        if (this.GetInterceptor<RoleType>("RoleType", new PropertyGetterCore<RoleType>(this.GetRoleTypeImpl), out result)) {
          return result;
        }
        return this.GetRoleTypeImpl();
      }
      set {
        if (!this.SetInterceptor<RoleType>("RoleType", value, new PropertySetterCore<RoleType>(this.SetRoleTypeImpl))) {
          this.SetRoleTypeImpl(value);
        }
      }
    }
    
    private RoleType GetRoleTypeImpl() {
      return this.GetParent<RoleType>(EntityRelations.RoleType_CustomsWarehouseRole, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Writes RoleTypeIDColumn, the same column that RoleTypeID uses. After the type is cleared, or
    /// changed to one without the key 'CW', the row no longer matches SqlWhereClause when it is
    /// queried again.
    /// </summary>
    private void SetRoleTypeImpl(RoleType value) {
      if ((value == null)) {
        this.SetNull(RoleTypeIDColumn);
      }
      else {
        this.SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      this.OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
    }
    #endregion
    
    #region "Property Accessors"
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty RoleID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RoleIDColumn {
      // Column objects come from the typed table, so all rows of one table share them; the Impl
      // methods hand them to GetColumnValue and SetColumnValue.
      get {
        return ((DataColumn)(this.TypedTable.RoleIDColumn));
      }
    }
    
    /// <summary>
    /// Gets the ID of the role.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      // RoleID has a getter only; this class declares no setter for it.
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("RoleID", new PropertyGetterCore<System.Guid>(this.GetRoleIDImpl), out result)) {
          return result;
        }
        return this.GetRoleIDImpl();
      }
    }
    
    private System.Guid GetRoleIDImpl() {
      // Passes false as the nullability flag and casts to a non-nullable Guid, unlike RoleTypeID,
      // which passes true and casts to Guid?.
      return ((Guid)(this.GetColumnValue(RoleIDColumn, typeof(System.Guid), false)));
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty RoleTypeID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    protected internal virtual System.Data.DataColumn RoleTypeIDColumn {
      get {
        return ((DataColumn)(this.TypedTable.RoleTypeIDColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the role type to which this role belongs.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    protected internal virtual System.Nullable<System.Guid> RoleTypeID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetRoleTypeIDImpl), out result)) {
          return result;
        }
        return this.GetRoleTypeIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetRoleTypeIDImpl))) {
          this.SetRoleTypeIDImpl(value);
        }
      }
    }
    
    private System.Nullable<System.Guid> GetRoleTypeIDImpl() {
      // Passes true, which matches the Nullable<Guid> cast, so an unset column can come back as
      // null.
      return ((System.Nullable<Guid>)(this.GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true)));
    }
    
    /// <summary>
    /// Unlike SetRoleTypeImpl, this writes the raw key without raising PropertyChanged, and a null
    /// value is passed on to SetColumnValue unchanged.
    /// </summary>
    private void SetRoleTypeIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(RoleTypeIDColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty OrganisationID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn OrganisationIDColumn {
      get {
        return ((DataColumn)(this.TypedTable.OrganisationIDColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the ID of the Organisation in whose scope this CustomsWarehouseRole is related.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("OrganisationID", new PropertyGetterCore<System.Guid>(this.GetOrganisationIDImpl), out result)) {
          return result;
        }
        return this.GetOrganisationIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("OrganisationID", value, new PropertySetterCore<System.Guid>(this.SetOrganisationIDImpl))) {
          this.SetOrganisationIDImpl(value);
        }
      }
    }
    
    private System.Guid GetOrganisationIDImpl() {
      // Read with the nullability flag false and cast to a plain Guid, so the column is expected
      // to hold a value whenever this getter runs.
      return ((Guid)(this.GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false)));
    }
    
    private void SetOrganisationIDImpl(System.Guid value) {
      this.SetColumnValue(OrganisationIDColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty PrintClientName.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn PrintClientNameColumn {
      get {
        return ((DataColumn)(this.TypedTable.PrintClientNameColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the PrintClientName.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(50)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string PrintClientName {
      // MaxTextLengthAttribute(50) only annotates the property; neither accessor below checks the
      // length of the string.
      get {
        string result;
        if (this.GetInterceptor<string>("PrintClientName", new PropertyGetterCore<string>(this.GetPrintClientNameImpl), out result)) {
          return result;
        }
        return this.GetPrintClientNameImpl();
      }
      set {
        if (!this.SetInterceptor<string>("PrintClientName", value, new PropertySetterCore<string>(this.SetPrintClientNameImpl))) {
          this.SetPrintClientNameImpl(value);
        }
      }
    }
    
    /// <summary>
    /// Passes true as the nullability flag, so the returned string can be null.
    /// </summary>
    private string GetPrintClientNameImpl() {
      return ((string)(this.GetColumnValue(PrintClientNameColumn, typeof(string), true)));
    }
    
    private void SetPrintClientNameImpl(string value) {
      this.SetColumnValue(PrintClientNameColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty Description.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
        return ((DataColumn)(this.TypedTable.DescriptionColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets a descriptive text for this role.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(300)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string Description {
      get {
        string result;
        if (this.GetInterceptor<string>("Description", new PropertyGetterCore<string>(this.GetDescriptionImpl), out result)) {
          return result;
        }
        return this.GetDescriptionImpl();
      }
      set {
        if (!this.SetInterceptor<string>("Description", value, new PropertySetterCore<string>(this.SetDescriptionImpl))) {
          this.SetDescriptionImpl(value);
        }
      }
    }
    
    private string GetDescriptionImpl() {
      return ((string)(this.GetColumnValue(DescriptionColumn, typeof(string), true)));
    }
    
    private void SetDescriptionImpl(string value) {
      this.SetColumnValue(DescriptionColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty RoleSettings.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RoleSettingsColumn {
      get {
        return ((DataColumn)(this.TypedTable.RoleSettingsColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets a string with serialized contents for the role's settings
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(1073741823)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string RoleSettings {
      // The role's settings kept as one serialized string; this class stores and returns it as is
      // and never parses it.
      get {
        string result;
        if (this.GetInterceptor<string>("RoleSettings", new PropertyGetterCore<string>(this.GetRoleSettingsImpl), out result)) {
          return result;
        }
        return this.GetRoleSettingsImpl();
      }
      set {
        if (!this.SetInterceptor<string>("RoleSettings", value, new PropertySetterCore<string>(this.SetRoleSettingsImpl))) {
          this.SetRoleSettingsImpl(value);
        }
      }
    }
    
    private string GetRoleSettingsImpl() {
      return ((string)(this.GetColumnValue(RoleSettingsColumn, typeof(string), true)));
    }
    
    private void SetRoleSettingsImpl(string value) {
      this.SetColumnValue(RoleSettingsColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty CreatedOn.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn CreatedOnColumn {
      get {
        return ((DataColumn)(this.TypedTable.CreatedOnColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the date this Entity was created.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      // The audit columns CreatedOn, CreatedBy, ModifiedOn and ModifiedBy are plain read/write
      // values; nothing in this class fills them automatically.
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(this.GetCreatedOnImpl), out result)) {
          return result;
        }
        return this.GetCreatedOnImpl();
      }
      set {
        if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(this.SetCreatedOnImpl))) {
          this.SetCreatedOnImpl(value);
        }
      }
    }
    
    private System.DateTime GetCreatedOnImpl() {
      return ((DateTime)(this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false)));
    }
    
    private void SetCreatedOnImpl(System.DateTime value) {
      this.SetColumnValue(CreatedOnColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty CreatedBy.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn CreatedByColumn {
      get {
        return ((DataColumn)(this.TypedTable.CreatedByColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the User who created this Entity.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(85)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string CreatedBy {
      get {
        string result;
        if (this.GetInterceptor<string>("CreatedBy", new PropertyGetterCore<string>(this.GetCreatedByImpl), out result)) {
          return result;
        }
        return this.GetCreatedByImpl();
      }
      set {
        if (!this.SetInterceptor<string>("CreatedBy", value, new PropertySetterCore<string>(this.SetCreatedByImpl))) {
          this.SetCreatedByImpl(value);
        }
      }
    }
    
    /// <summary>
    /// Read with the nullability flag false, unlike PrintClientName and Description, so CreatedBy
    /// is expected to hold a value.
    /// </summary>
    private string GetCreatedByImpl() {
      return ((string)(this.GetColumnValue(CreatedByColumn, typeof(string), false)));
    }
    
    private void SetCreatedByImpl(string value) {
      this.SetColumnValue(CreatedByColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty ModifiedOn.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get {
        return ((DataColumn)(this.TypedTable.ModifiedOnColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the date this Entity was modified.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn", new PropertyGetterCore<System.DateTime>(this.GetModifiedOnImpl), out result)) {
          return result;
        }
        return this.GetModifiedOnImpl();
      }
      set {
        if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, new PropertySetterCore<System.DateTime>(this.SetModifiedOnImpl))) {
          this.SetModifiedOnImpl(value);
        }
      }
    }
    
    private System.DateTime GetModifiedOnImpl() {
      return ((DateTime)(this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false)));
    }
    
    private void SetModifiedOnImpl(System.DateTime value) {
      this.SetColumnValue(ModifiedOnColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty ModifiedBy.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ModifiedByColumn {
      get {
        return ((DataColumn)(this.TypedTable.ModifiedByColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets the User who last modified this Entity.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(85)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string ModifiedBy {
      get {
        string result;
        if (this.GetInterceptor<string>("ModifiedBy", new PropertyGetterCore<string>(this.GetModifiedByImpl), out result)) {
          return result;
        }
        return this.GetModifiedByImpl();
      }
      set {
        if (!this.SetInterceptor<string>("ModifiedBy", value, new PropertySetterCore<string>(this.SetModifiedByImpl))) {
          this.SetModifiedByImpl(value);
        }
      }
    }
    
    private string GetModifiedByImpl() {
      return ((string)(this.GetColumnValue(ModifiedByColumn, typeof(string), false)));
    }
    
    private void SetModifiedByImpl(string value) {
      this.SetColumnValue(ModifiedByColumn, value);
    }
    
    /// <summary>
    /// Represents the DataColumn metadata for the EntityProperty RowVersion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return ((DataColumn)(this.TypedTable.RowVersionColumn));
      }
    }
    
    /// <summary>
    /// Gets or sets a version number used for detecting concurrency conflicts.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(int))]
    public virtual int RowVersion {
      // Read and written like any other int column; this class never compares or increments it.
      get {
        int result;
        if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out result)) {
          return result;
        }
        return this.GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl))) {
          this.SetRowVersionImpl(value);
        }
      }
    }
    
    private int GetRowVersionImpl() {
      return ((int)(this.GetColumnValue(RowVersionColumn, typeof(int), false)));
    }
    
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    
    #region "Column Metadata"
    /// <summary>
    /// Static column metadata, each entry giving CustomsWarehouseRole, the column name, its CLR
    /// type, three flags and the access type. RoleID is the only entry whose second flag is true.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "RoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The first flag is true for RoleTypeID, PrintClientName, Description and RoleSettings, the
    /// same four columns whose getters read with the nullability flag set to true.
    /// </summary>
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "RoleTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "RoleName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "PrintClientName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "RoleSettings", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// Every entry in this block, RowVersion included, uses DataSourceAccessType.ReadWrite.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CustomsWarehouseRole), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
    }
}
