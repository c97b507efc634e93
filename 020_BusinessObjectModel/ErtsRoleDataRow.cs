/*
 * Maps one row of an ErtsRoleDataTable onto a typed entity: each scalar property reads or writes
 * one column of the row, and each relation property loads related entities through a named
 * relation in EntityRelations. Every property that exposes row data or relations first offers the
 * call to an interceptor keyed by the property name. It falls back to its private ...Impl method
 * only when the interceptor does not take the call. Column objects are fetched on every access
 * through TypedTable, so all column work depends on the row living in an ErtsRoleDataTable.
 * SqlWhereClause limits queries for this type to rows whose role type has the key 'ER', and the
 * static EntityColumn fields describe each column's name, CLR type and flags.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region ErtsRoleDataRow
  /// <summary>
  /// A typed <see cref="FensaFen.Persistence.Entity"/> encapsulating a data row of type '<see cref="ErtsRoleDataTable"/>' queried from the data source '<c>default</c>'. This is the base class for <see cref="ErtsRole"/>.
  /// </summary>
  /// <remarks>
  /// <para>
  /// This class is generated from the '<c>default</c>' data source schema.
  /// </para>
  /// </remarks>
  [System.Serializable]
  public abstract class ErtsRoleDataRow : RoleBase, FensaFen.Persistence.Rdb.IRdbEntity {
    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsRoleDataRow"/> class.
    /// </summary>
    protected ErtsRoleDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region Extended Properties
    /// <summary>
    /// The typed <see cref="System.Data.DataTable"/> this type is contained in.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public new ErtsRoleDataTable TypedTable {
      get {
        // Hides the base TypedTable with the concrete table type. The cast throws
        // InvalidCastException if the row belongs to a table of any other type, and every
        // ...Column property below reads through here, so they would all fail the same way. A null
        // Table passes through the cast as null.
        return (ErtsRoleDataTable) this.Table;
      }
    }

    /// <summary>
    /// Gets the Type of the corresponding data table.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static new System.Type GetTableType() {
      // Static and marked new, so the call is bound at compile time: GetTableType called through
      // this type's name returns ErtsRoleDataTable, while a call through RoleBase still runs the
      // base version.
      return typeof(ErtsRoleDataTable);
    }

    /// <summary>
    /// The WHERE clause used in queries to get this type.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Keeps only rows whose RoleTypeID is one of the RoleType rows with RoleTypeKey 'ER'. The
        // text starts with a space and is wrapped in parentheses, so it stays one self-contained
        // condition when joined to other SQL text.
        return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'ER')))";
      }
    }

    /// <summary>
    /// Indicates whether distinct SQL queries should be used when querying this type.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        // Always false at this level. Because the property is virtual, a derived class can return
        // true to ask for DISTINCT queries for this type.
        return false;
      }
    }
    #endregion
    #region AccessRights
    /// <summary>
    /// Gets the '<see cref="AccessRight"/>' entities related to this instance through the specified relation.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ErtsRole_AccessRight", FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual FensaFen.Persistence.ReadOnlyEntityList<AccessRight> AccessRights {
      get {
        FensaFen.Persistence.ReadOnlyEntityList<AccessRight> value; 
        // GetInterceptor receives the property name and the real getter. When it returns true, the
        // value it produced is returned as is, and GetAccessRightsImpl is not called from here.
        if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<AccessRight>>("AccessRights", this.GetAccessRightsImpl, out value)) {
          return value;
        }
        // Reached only when no interceptor handled the read, so the children are loaded directly.
        return this.GetAccessRightsImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
      // Loads AccessRight children through the ErtsRole_AccessRight relation, the same relation
      // name that the RelationProperty attribute on AccessRights gives. The result is returned as
      // a ReadOnlyEntityList.
      return this.GetManagedChildren<AccessRight>(EntityRelations.ErtsRole_AccessRight);
    }
    #endregion

    #region Settings
    /// <summary>
    /// Gets the '<see cref="ErtsRoleSetting"/>' entities related to this instance through the specified relation.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ErtsRole_ErtsRoleSetting", FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual FensaFen.Persistence.ReadOnlyEntityList<ErtsRoleSetting> Settings {
      get {
        FensaFen.Persistence.ReadOnlyEntityList<ErtsRoleSetting> value; 
        // Same interceptor pattern as AccessRights: a true result short-circuits the direct load.
        if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<ErtsRoleSetting>>("Settings", this.GetSettingsImpl, out value)) {
          return value;
        }
        // No interceptor took the call, so the settings are loaded directly.
        return this.GetSettingsImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<ErtsRoleSetting> GetSettingsImpl() {
      // Follows the ErtsRole_ErtsRoleSetting relation to this role's ErtsRoleSetting children.
      // That relation is distinct from the RoleSettings string column further down, which is a
      // plain value of this row.
      return this.GetManagedChildren<ErtsRoleSetting>(EntityRelations.ErtsRole_ErtsRoleSetting);
    }
    #endregion

    #region RoleMemberships
    /// <summary>
    /// Gets the '<see cref="RoleMembership"/>' entities related to this instance through the specified relation.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ErtsRole_RoleMembership", FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual FensaFen.Persistence.ReadOnlyEntityList<RoleMembership> RoleMemberships {
      get {
        FensaFen.Persistence.ReadOnlyEntityList<RoleMembership> value; 
        // A true result from the interceptor supplies the memberships without touching
        // GetRoleMembershipsImpl.
        if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<RoleMembership>>("RoleMemberships", this.GetRoleMembershipsImpl, out value)) {
          return value;
        }
        // Fallback path that loads the memberships directly.
        return this.GetRoleMembershipsImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
      // Loads RoleMembership children through the ErtsRole_RoleMembership relation, named to match
      // the RelationProperty attribute above.
      return this.GetManagedChildren<RoleMembership>(EntityRelations.ErtsRole_RoleMembership);
    }
    #endregion

    #region RoleType
    /// <summary>
    /// Gets or sets the related '<see cref="RoleType"/>' entity.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("RoleType_ErtsRole", FensaFen.Persistence.QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.RoleType RoleType {
      get {
        RoleType value; 
        // Reads the parent RoleType through the interceptor first, exactly as the child lists do.
        if (this.GetInterceptor<RoleType>("RoleType", this.GetRoleTypeImpl, out value)) {
          return value;
        }
        // Direct parent lookup when no interceptor handled the read.
        return this.GetRoleTypeImpl();
      }
      set {
        // The test is inverted compared with the getter: SetRoleTypeImpl runs only when
        // SetInterceptor returns false, meaning nothing else handled the assignment.
        if (!this.SetInterceptor<RoleType>("RoleType", value, this.SetRoleTypeImpl)) {
          this.SetRoleTypeImpl(value);
        }
      }
    }

    private RoleType GetRoleTypeImpl() {
      // Resolves the parent through the RoleType_ErtsRole relation, using the persistence
      // manager's DefaultQueryStrategy rather than a strategy chosen by the caller.
      return this.GetParent<RoleType>(EntityRelations.RoleType_ErtsRole, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRoleTypeImpl(RoleType value) {
      // Assigning null detaches the role from its type by clearing the RoleTypeID foreign-key
      // column instead of writing a value.
      if (value == null) {      
        base.SetNull(RoleTypeIDColumn);
      }
      else {
        // Copies the parent's key from the parent's own RoleTypeIDColumn into this row's
        // RoleTypeIDColumn. For example, assigning a RoleType whose RoleTypeID is G leaves this
        // row's RoleTypeID equal to G.
        this.SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      // Raised after both branches, so clearing and assigning the parent both notify listeners
      // under the name "RoleType". Setting RoleTypeID directly changes the same column but does
      // not raise this event in this class.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoleType"));
    }
          
    #endregion

    #region ErtsRoleID
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ErtsRoleID"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ErtsRoleIDColumn {
      get {
        // Every ...Column property goes through TypedTable on each call instead of caching the
        // column, so each one depends on the row's table being an ErtsRoleDataTable.
        return this.TypedTable.ErtsRoleIDColumn;
      }
    }

    /// <summary>
    /// Gets the ErtsRoleID.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid ErtsRoleID {
      get {
        System.Guid value;
        // ErtsRoleID has a getter only, so this property gives no way to write the key. Reads
        // still pass through the interceptor first.
        if (this.GetInterceptor<System.Guid>("ErtsRoleID", this.GetErtsRoleIDImpl, out value)) {
          return value;
        }
        // Direct column read when no interceptor handled the call.
        return this.GetErtsRoleIDImpl();
    }
    }

    private System.Guid GetErtsRoleIDImpl() {
      // The false argument is used for columns read as non-nullable types. The unboxing cast to
      // Guid succeeds only on a boxed Guid; any other result, including null, throws.
      return (System.Guid) this.GetColumnValue(this.ErtsRoleIDColumn, typeof(System.Guid), false);
    }
    #endregion

    #region RoleTypeID
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleTypeID"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RoleTypeIDColumn {
      get {
        return this.TypedTable.RoleTypeIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the RoleTypeID.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> RoleTypeID {
      get {
        System.Nullable<System.Guid> value;
        // The interceptor works on Nullable<Guid> here, so it can supply "no role type" as well as
        // a key.
        if (this.GetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", this.GetRoleTypeIDImpl, out value)) {
          return value;
        }
        return this.GetRoleTypeIDImpl();
    }
      set {
        // Like every setter in this class, the Impl method runs only when SetInterceptor returns
        // false.
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", value, this.SetRoleTypeIDImpl)) {
          this.SetRoleTypeIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetRoleTypeIDImpl() {
      // The third argument is true here, and it is true for the same four columns (RoleTypeID,
      // PrintClientName, Description and RoleSettings) whose EntityColumn definitions pass true as
      // their fourth argument. Casting a null result to Nullable<Guid> yields an empty value
      // rather than throwing.
      return (System.Nullable<System.Guid>) this.GetColumnValue(this.RoleTypeIDColumn, typeof(System.Guid), true);
    }

    private void SetRoleTypeIDImpl(System.Nullable<System.Guid> value) {
      // Writes the raw key with no event and no parent lookup. Unlike the RoleType setter, nothing
      // here raises PropertyChanged for "RoleType".
      this.SetColumnValue(this.RoleTypeIDColumn, value);
    }
    #endregion

    #region RoleName
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleName"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RoleNameColumn {
      get {
        return this.TypedTable.RoleNameColumn;
      }
    }

    /// <summary>
    /// Gets or sets the RoleName.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(50)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string RoleName {
      get {
        string value;
        // A true result from the interceptor replaces the stored name for this read.
        if (this.GetInterceptor<string>("RoleName", this.GetRoleNameImpl, out value)) {
          return value;
        }
        // Direct column read when no interceptor handled the call.
        return this.GetRoleNameImpl();
    }
      set {
        if (!this.SetInterceptor<string>("RoleName", value, this.SetRoleNameImpl)) {
          // Falls through to the direct write only when the interceptor declined.
          this.SetRoleNameImpl(value);
        }
      }
    }

    private string GetRoleNameImpl() {
      // The false argument marks RoleName as non-nullable, matching the false flag in
      // RoleNameEntityColumn.
      return (string) this.GetColumnValue(this.RoleNameColumn, typeof(string), false);
    }

    private void SetRoleNameImpl(string value) {
      // The value goes straight to SetColumnValue; the 50-character MaxTextLength attribute on the
      // property is not checked in this method.
      this.SetColumnValue(this.RoleNameColumn, value);
    }
    #endregion

    #region OrganisationID
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="OrganisationID"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn OrganisationIDColumn {
      get {
        return this.TypedTable.OrganisationIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the OrganisationID.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid OrganisationID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("OrganisationID", this.GetOrganisationIDImpl, out value)) {
          // A true result from the interceptor supplies the organisation key for this read.
          return value;
        }
        return this.GetOrganisationIDImpl();
    }
      set {
        if (!this.SetInterceptor<System.Guid>("OrganisationID", value, this.SetOrganisationIDImpl)) {
          // The direct write runs only when the interceptor returns false.
          this.SetOrganisationIDImpl(value);
        }
      }
    }

    private System.Guid GetOrganisationIDImpl() {
      // Read as a non-nullable Guid, so the unboxing cast throws if anything but a boxed Guid
      // comes back.
      return (System.Guid) this.GetColumnValue(this.OrganisationIDColumn, typeof(System.Guid), false);
    }

    private void SetOrganisationIDImpl(System.Guid value) {
      // Writes the key as given; no related organisation entity is looked up or checked here.
      this.SetColumnValue(this.OrganisationIDColumn, value);
    }
    #endregion

    #region PrintClientName
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="PrintClientName"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn PrintClientNameColumn {
      get {
        return this.TypedTable.PrintClientNameColumn;
      }
    }

    /// <summary>
    /// Gets or sets the PrintClientName.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(50)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string PrintClientName {
      get {
        string value;
        if (this.GetInterceptor<string>("PrintClientName", this.GetPrintClientNameImpl, out value)) {
          // A true result from the interceptor supplies the value for this read.
          return value;
        }
        return this.GetPrintClientNameImpl();
    }
      set {
        if (!this.SetInterceptor<string>("PrintClientName", value, this.SetPrintClientNameImpl)) {
          // Direct write only when the interceptor declined the assignment.
          this.SetPrintClientNameImpl(value);
        }
      }
    }

    private string GetPrintClientNameImpl() {
      // Passes true, so this column may be empty, and the string cast lets a null come back as
      // null.
      return (string) this.GetColumnValue(this.PrintClientNameColumn, typeof(string), true);
    }

    private void SetPrintClientNameImpl(string value) {
      // Stored as given; neither the 50-character limit nor any other rule is applied in this
      // method.
      this.SetColumnValue(this.PrintClientNameColumn, value);
    }
    #endregion

    #region Description
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="Description"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
        return this.TypedTable.DescriptionColumn;
      }
    }

    /// <summary>
    /// Gets or sets the Description.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(300)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string Description {
      get {
        string value;
        if (this.GetInterceptor<string>("Description", this.GetDescriptionImpl, out value)) {
          // A true result from the interceptor supplies the description for this read.
          return value;
        }
        return this.GetDescriptionImpl();
    }
      set {
        if (!this.SetInterceptor<string>("Description", value, this.SetDescriptionImpl)) {
          // Falls back to the direct write when SetInterceptor returns false.
          this.SetDescriptionImpl(value);
        }
      }
    }

    private string GetDescriptionImpl() {
      // A nullable column like PrintClientName; its MaxTextLength of 300 is the widest limit among
      // this row's short text fields.
      return (string) this.GetColumnValue(this.DescriptionColumn, typeof(string), true);
    }

    private void SetDescriptionImpl(string value) {
      // Written unchanged; length is not checked in this method.
      this.SetColumnValue(this.DescriptionColumn, value);
    }
    #endregion

    #region RoleSettings
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RoleSettings"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RoleSettingsColumn {
      get {
        return this.TypedTable.RoleSettingsColumn;
      }
    }

    /// <summary>
    /// Gets or sets the RoleSettings.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(1073741823)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string RoleSettings {
      get {
        string value;
        if (this.GetInterceptor<string>("RoleSettings", this.GetRoleSettingsImpl, out value)) {
          // Reads the RoleSettings text column of this row, which is separate from the Settings
          // relation above that returns ErtsRoleSetting entities.
          return value;
        }
        return this.GetRoleSettingsImpl();
    }
      set {
        if (!this.SetInterceptor<string>("RoleSettings", value, this.SetRoleSettingsImpl)) {
          // Direct write only when no interceptor handled the assignment.
          this.SetRoleSettingsImpl(value);
        }
      }
    }

    private string GetRoleSettingsImpl() {
      // Nullable, so a role may have no settings text and this returns null in that case.
      return (string) this.GetColumnValue(this.RoleSettingsColumn, typeof(string), true);
    }

    private void SetRoleSettingsImpl(string value) {
      // Stored as given, whatever its length.
      this.SetColumnValue(this.RoleSettingsColumn, value);
    }
    #endregion

    #region CreatedOn
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="CreatedOn"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn CreatedOnColumn {
      get {
        return this.TypedTable.CreatedOnColumn;
      }
    }

    /// <summary>
    /// Gets or sets the CreatedOn.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime value;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", this.GetCreatedOnImpl, out value)) {
          // A true result from the interceptor supplies the creation timestamp for this read.
          return value;
        }
        return this.GetCreatedOnImpl();
    }
      set {
        if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, this.SetCreatedOnImpl)) {
          // The direct write runs only when SetInterceptor returns false.
          this.SetCreatedOnImpl(value);
        }
      }
    }

    private System.DateTime GetCreatedOnImpl() {
      // Non-nullable: the unboxing cast to DateTime throws unless a boxed DateTime comes back.
      return (System.DateTime) this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
    }

    private void SetCreatedOnImpl(System.DateTime value) {
      // Nothing in this class fills CreatedOn automatically; it holds whatever the caller assigns.
      this.SetColumnValue(this.CreatedOnColumn, value);
    }
    #endregion

    #region CreatedBy
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="CreatedBy"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn CreatedByColumn {
      get {
        return this.TypedTable.CreatedByColumn;
      }
    }

    /// <summary>
    /// Gets or sets the CreatedBy.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(85)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string CreatedBy {
      get {
        string value;
        if (this.GetInterceptor<string>("CreatedBy", this.GetCreatedByImpl, out value)) {
          // A true result from the interceptor supplies the value for this read.
          return value;
        }
        return this.GetCreatedByImpl();
    }
      set {
        if (!this.SetInterceptor<string>("CreatedBy", value, this.SetCreatedByImpl)) {
          // Falls back to the direct write when the interceptor declines.
          this.SetCreatedByImpl(value);
        }
      }
    }

    private string GetCreatedByImpl() {
      // Read as non-nullable, with an 85-character MaxTextLength on the property.
      return (string) this.GetColumnValue(this.CreatedByColumn, typeof(string), false);
    }

    private void SetCreatedByImpl(string value) {
      // Stored as given; the length limit is not checked in this method.
      this.SetColumnValue(this.CreatedByColumn, value);
    }
    #endregion

    #region ModifiedOn
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ModifiedOn"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get {
        return this.TypedTable.ModifiedOnColumn;
      }
    }

    /// <summary>
    /// Gets or sets the ModifiedOn.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime value;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn", this.GetModifiedOnImpl, out value)) {
          // A true result from the interceptor supplies the modification timestamp for this read.
          return value;
        }
        return this.GetModifiedOnImpl();
    }
      set {
        if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, this.SetModifiedOnImpl)) {
          // Direct write only when SetInterceptor returns false.
          this.SetModifiedOnImpl(value);
        }
      }
    }

    private System.DateTime GetModifiedOnImpl() {
      // Same non-nullable DateTime read as CreatedOn; anything but a boxed DateTime throws on the
      // cast.
      return (System.DateTime) this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false);
    }

    private void SetModifiedOnImpl(System.DateTime value) {
      // Like CreatedOn, this holds whatever the caller assigns; nothing here updates it when other
      // columns change.
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }
    #endregion

    #region ModifiedBy
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="ModifiedBy"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ModifiedByColumn {
      get {
        return this.TypedTable.ModifiedByColumn;
      }
    }

    /// <summary>
    /// Gets or sets the ModifiedBy.
    /// </summary>
    [FensaFen.Util.MaxTextLengthAttribute(85)]
    [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
    public virtual string ModifiedBy {
      get {
        string value;
        if (this.GetInterceptor<string>("ModifiedBy", this.GetModifiedByImpl, out value)) {
          // A true result from the interceptor supplies the value for this read.
          return value;
        }
        return this.GetModifiedByImpl();
    }
      set {
        if (!this.SetInterceptor<string>("ModifiedBy", value, this.SetModifiedByImpl)) {
          // Direct write only when no interceptor handled the assignment.
          this.SetModifiedByImpl(value);
        }
      }
    }

    private string GetModifiedByImpl() {
      // Non-nullable string column paired with CreatedBy and sharing its 85-character limit.
      return (string) this.GetColumnValue(this.ModifiedByColumn, typeof(string), false);
    }

    private void SetModifiedByImpl(string value) {
      // Written unchanged, with no check against the length limit.
      this.SetColumnValue(this.ModifiedByColumn, value);
    }
    #endregion

    #region RowVersion
    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for the property <see cref="RowVersion"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }

    /// <summary>
    /// Gets or sets the RowVersion.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if (this.GetInterceptor<int>("RowVersion", this.GetRowVersionImpl, out value)) {
          // A true result from the interceptor supplies the version number for this read.
          return value;
        }
        return this.GetRowVersionImpl();
    }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, this.SetRowVersionImpl)) {
          // The direct write runs only when SetInterceptor returns false.
          this.SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      // Read as a non-nullable int, so the unboxing cast throws unless a boxed int comes back.
      return (int) this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      // Writes the value exactly as given; nothing in this class increments RowVersion when other
      // columns change.
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion

    /// <summary>
    /// Represents the ErtsRoleID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ErtsRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "ErtsRoleID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the RoleTypeID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "RoleTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the RoleName property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "RoleName", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the OrganisationID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "OrganisationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the PrintClientName property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "PrintClientName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the Description property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "Description", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the RoleSettings property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "RoleSettings", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the CreatedOn property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "CreatedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the CreatedBy property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "CreatedBy", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the ModifiedOn property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "ModifiedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the ModifiedBy property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "ModifiedBy", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Represents the RowVersion property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsRole), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
  }
  #endregion
}
