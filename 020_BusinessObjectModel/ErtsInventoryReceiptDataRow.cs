/*
 * Maps one row of an inventory receipt table to typed properties, each reading or writing a column
 * of the row's ErtsInventoryReceiptDataTable through the base class's GetColumnValue and
 * SetColumnValue. Every public property first hands its get or set to the base class's
 * GetInterceptor or SetInterceptor, along with a lambda for its private Impl method, and calls
 * that Impl itself only when the interceptor returns false. Three parent relations, ErtsInventory,
 * ErtsWarehouseLocation and ErtsReceipt, are read with GetParent and set by writing the matching
 * foreign key column. One child relation lists ErtsInventoryRelease rows. Static EntityColumn
 * fields at the end describe each column's name, CLR type and flags.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Represents a single row of  data in an instance of the <see cref="ErtsInventoryReceiptDataTable"/>
  /// </summary>
  [Serializable()]
  public abstract class ErtsInventoryReceiptDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Initializes an instance of the <see cref="ErtsInventoryReceiptDataRow"/> 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    protected ErtsInventoryReceiptDataRow(System.Data.DataRowBuilder pRowBuilder) : 
        base(pRowBuilder) {
    }
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> for this row.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ErtsInventoryReceiptDataTable TypedTable {
      // Every ...Column property below goes through this getter, so each of them depends on the
      // row belonging to an ErtsInventoryReceiptDataTable.
      get {
        // The explicit cast throws InvalidCastException if Table is a non-null table of another
        // type. A null Table casts to null, and the Column getters would then throw
        // NullReferenceException.
        return ((ErtsInventoryReceiptDataTable)(this.Table));
      }
    }
    /// <summary>
    /// Gets the actual data type of this row's table, as expressed using an 
    /// EntityTable type descriptor.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so the table type can be found from the row type without an instance; it names the
      // same class that TypedTable casts to.
      return typeof(ErtsInventoryReceiptDataTable);
    }
    /// <summary>
    /// Gets the additional SQL where clause for this row's table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      // Virtual, so a row type derived from this abstract class can override it and supply its own
      // clause.
      get {
        return "";
      }
    }
    /// <summary>
    /// Gets a value indicating whether Database may use DISTINCT 
    /// in Select statement.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      // Virtual, so a derived row type can return true; at this level the getter returns false.
      get {
        return false;
      }
    }
    
    #region ErtsInventory property
    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory">ErtsInventory</see> related to this <see cref="ErtsInventoryReceiptDataRow"/>
    /// </summary>
    [RelationProperty("ErtsInventory_ErtsInventoryReceipt", QueryDirection.ParentQuery)]
    public virtual ErtsInventory ErtsInventory {
      // Getter pattern shared by every property in this file. The interceptor gets the property
      // name and a lambda for the Impl. If it returns true, its out value is returned as is;
      // otherwise the Impl is called directly here.
      get {
        ErtsInventory intercepted;
        // Example: if GetInterceptor returns true with some ErtsInventory instance, that instance
        // is returned and the direct call below is skipped.
        if (this.GetInterceptor("ErtsInventory", () => this.GetErtsInventoryImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsInventoryImpl();
      }
      // Setter pattern shared by every writable property. SetInterceptor gets the name, the new
      // value and a lambda for the Impl. Only a false result makes the setter call the Impl
      // itself, so a true result means the interceptor handled the write.
      set {
        if ((this.SetInterceptor("ErtsInventory", value, (v) => this.SetErtsInventoryImpl(v)) == false)) {
          this.SetErtsInventoryImpl(value);
        }
      }
    }

    private ErtsInventory GetErtsInventoryImpl() {
      // Resolved through the ErtsInventory_ErtsInventoryReceipt relation with
      // PersistenceManager.DefaultQueryStrategy, the same strategy the other two parent getters
      // pass.
      return this.GetParent<ErtsInventory>(EntityRelations.ErtsInventory_ErtsInventoryReceipt, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Works through ErtsInventoryIDColumn, the same column the ErtsInventoryID property reads and
    /// writes, so the two views of the link stay on one stored value.
    /// </summary>
    private void SetErtsInventoryImpl(ErtsInventory value) {
      // Null clears the link by setting the key column to null.
      if ((value == null)) {
        this.SetNull(this.ErtsInventoryIDColumn);
      }
      else {
        // This overload receives the parent and the parent's own ErtsInventoryIDColumn, so the key
        // is taken from the parent's column and not from a separate value.
        this.SetColumnValue(this.ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
      }
      // Raised on both branches, after the column write, under the relation's name rather than the
      // key column's name.
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsInventory"));
    }
    #endregion

    #region ErtsWarehouseLocation property
    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.ErtsWarehouseLocation">ErtsWarehouseLocation</see> related to this <see cref="ErtsInventoryReceiptDataRow"/>
    /// </summary>
    [RelationProperty("ErtsWarehouseLocation_ErtsInventoryReceipt", QueryDirection.ParentQuery)]
    public virtual ErtsWarehouseLocation ErtsWarehouseLocation {
      // Same intercept-then-Impl flow as ErtsInventory, here for the warehouse location parent.
      get {
        ErtsWarehouseLocation intercepted;
        if (this.GetInterceptor("ErtsWarehouseLocation", () => this.GetErtsWarehouseLocationImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsWarehouseLocationImpl();
      }
      set {
        if ((this.SetInterceptor("ErtsWarehouseLocation", value, (v) => this.SetErtsWarehouseLocationImpl(v)) == false)) {
          this.SetErtsWarehouseLocationImpl(value);
        }
      }
    }

    private ErtsWarehouseLocation GetErtsWarehouseLocationImpl() {
      // Looked up through ErtsWarehouseLocation_ErtsInventoryReceipt, the relation named in this
      // property's RelationProperty attribute.
      return this.GetParent<ErtsWarehouseLocation>(EntityRelations.ErtsWarehouseLocation_ErtsInventoryReceipt, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Mirrors SetErtsInventoryImpl. Null sets ErtsWarehouseLocationIDColumn to null. Any other
    /// value passes the parent and its ErtsWarehouseLocationIDColumn to SetColumnValue. Either way,
    /// ErtsWarehouseLocation is then announced as changed.
    /// </summary>
    private void SetErtsWarehouseLocationImpl(ErtsWarehouseLocation value) {
      if ((value == null)) {
        this.SetNull(this.ErtsWarehouseLocationIDColumn);
      }
      else {
        this.SetColumnValue(this.ErtsWarehouseLocationIDColumn, value, value.ErtsWarehouseLocationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsWarehouseLocation"));
    }
    #endregion

    #region ErtsReceipt property
    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.ErtsReceipt">ErtsReceipt</see> related to this <see cref="ErtsInventoryReceiptDataRow"/>
    /// </summary>
    [RelationProperty("ErtsReceipt_ErtsInventoryReceipt", QueryDirection.ParentQuery)]
    public virtual ErtsReceipt ErtsReceipt {
      // Same pattern for the receipt parent. This setter and the ErtsReceiptID setter write the
      // same column, ErtsReceiptIDColumn.
      get {
        ErtsReceipt intercepted;
        if (this.GetInterceptor("ErtsReceipt", () => this.GetErtsReceiptImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsReceiptImpl();
      }
      set {
        if ((this.SetInterceptor("ErtsReceipt", value, (v) => this.SetErtsReceiptImpl(v)) == false)) {
          this.SetErtsReceiptImpl(value);
        }
      }
    }

    private ErtsReceipt GetErtsReceiptImpl() {
      // Uses the ErtsReceipt_ErtsInventoryReceipt relation and the default query strategy, like
      // the other parent lookups.
      return this.GetParent<ErtsReceipt>(EntityRelations.ErtsReceipt_ErtsInventoryReceipt, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetErtsReceiptImpl(ErtsReceipt value) {
      if ((value == null)) {
        this.SetNull(this.ErtsReceiptIDColumn);
      }
      else {
        // The key comes from the receipt's ErtsReceiptIDColumn, in the same way as for the other
        // two parents.
        this.SetColumnValue(this.ErtsReceiptIDColumn, value, value.ErtsReceiptIDColumn);
      }
      // Raised after either branch, so clearing the receipt also notifies listeners of
      // ErtsReceipt.
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsReceipt"));
    }
    #endregion

    #region ErtsInventoryReleases property
    /// <summary>
    /// Gets an Enumerable of <see cref="CYRETIX.Sequoia.BusinessObjectModel.ErtsInventoryRelease">ErtsInventoryRelease</see> objects related to this <see cref="ErtsInventoryReceiptDataRow"/>
    /// </summary>
    [RelationProperty("ErtsInventoryReceipt_ErtsInventoryRelease", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsInventoryRelease> ErtsInventoryReleases {
      // There is no setter; the list can only be read through this property, and the interceptor
      // may still supply a different list.
      get {
        ReadOnlyEntityList<ErtsInventoryRelease> intercepted;
        if (this.GetInterceptor("ErtsInventoryReleases", () => this.GetErtsInventoryReleasesImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsInventoryReleasesImpl();
      }
    }

    private ReadOnlyEntityList<ErtsInventoryRelease> GetErtsInventoryReleasesImpl() {
      // Unlike the three parent getters, this call passes no query strategy, only the
      // ErtsInventoryReceipt_ErtsInventoryRelease relation.
      return this.GetManagedChildren<ErtsInventoryRelease>(EntityRelations.ErtsInventoryReceipt_ErtsInventoryRelease);
    }
    #endregion

    #region ErtsInventoryReceiptID property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ErtsInventoryReceiptIDColumn">ErtsInventoryReceiptID Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ErtsInventoryReceiptIDColumn {
      // Each ...Column property is virtual and returns the table's column object, which the Impl
      // methods hand to GetColumnValue and SetColumnValue. A derived row overriding one therefore
      // redirects that property's reads and writes.
      get {
        return TypedTable.ErtsInventoryReceiptIDColumn;
      }
    }

    /// <summary>
    /// Gets the value of the <see cref="ErtsInventoryReceiptDataTable.ErtsInventoryReceiptIDColumn">ErtsInventoryReceiptID Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsInventoryReceiptID {
      // Read-only here, and it is the only column whose EntityColumn descriptor below has its
      // second flag set to true.
      get {
        System.Guid intercepted;
        if (this.GetInterceptor<System.Guid>("ErtsInventoryReceiptID", () => this.GetErtsInventoryReceiptIDImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsInventoryReceiptIDImpl();
      }
    }

    private System.Guid GetErtsInventoryReceiptIDImpl() {
      // The false argument matches the non-nullable Guid return type; only the PiecesReceived and
      // WarehouseLocationReference getters pass true. The object result is cast straight to Guid.
      return ((System.Guid)(this.GetColumnValue(this.ErtsInventoryReceiptIDColumn, typeof(System.Guid), false)));
    }
    #endregion

    #region ErtsReceiptID property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ErtsReceiptIDColumn">ErtsReceiptID Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ErtsReceiptIDColumn {
      get {
        return TypedTable.ErtsReceiptIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.ErtsReceiptIDColumn">ErtsReceiptID Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsReceiptID {
      // Writable, unlike ErtsInventoryReceiptID, and backed by the column the ErtsReceipt relation
      // setter also writes.
      get {
        System.Guid intercepted;
        if (this.GetInterceptor<System.Guid>("ErtsReceiptID", () => this.GetErtsReceiptIDImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsReceiptIDImpl();
      }
      set {
        if ((this.SetInterceptor("ErtsReceiptID", value, (v) => this.SetErtsReceiptIDImpl(v)) == false)) {
          this.SetErtsReceiptIDImpl(value);
        }
      }
    }

    private System.Guid GetErtsReceiptIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ErtsReceiptIDColumn, typeof(System.Guid), false)));
    }

    private void SetErtsReceiptIDImpl(System.Guid value) {
      // A plain column write; this Impl raises no OnPropertyChanged itself, whereas
      // SetErtsReceiptImpl raises one for ErtsReceipt.
      this.SetColumnValue(this.ErtsReceiptIDColumn, value);
    }
    #endregion

    #region ErtsInventoryID property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ErtsInventoryIDColumn">ErtsInventoryID Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ErtsInventoryIDColumn {
      get {
        return TypedTable.ErtsInventoryIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.ErtsInventoryIDColumn">ErtsInventoryID Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsInventoryID {
      // Shares ErtsInventoryIDColumn with the ErtsInventory relation. Setting ErtsInventory to
      // null sets this column to null, and setting it to a parent writes through that parent's key
      // column.
      get {
        System.Guid intercepted;
        if (this.GetInterceptor<System.Guid>("ErtsInventoryID", () => this.GetErtsInventoryIDImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsInventoryIDImpl();
      }
      set {
        if ((this.SetInterceptor("ErtsInventoryID", value, (v) => this.SetErtsInventoryIDImpl(v)) == false)) {
          this.SetErtsInventoryIDImpl(value);
        }
      }
    }

    private System.Guid GetErtsInventoryIDImpl() {
      // Declared non-nullable, so false is passed and the result is cast directly to Guid.
      return ((System.Guid)(this.GetColumnValue(this.ErtsInventoryIDColumn, typeof(System.Guid), false)));
    }

    private void SetErtsInventoryIDImpl(System.Guid value) {
      this.SetColumnValue(this.ErtsInventoryIDColumn, value);
    }
    #endregion

    #region ErtsWarehouseLocationID property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ErtsWarehouseLocationIDColumn">ErtsWarehouseLocationID Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ErtsWarehouseLocationIDColumn {
      get {
        return TypedTable.ErtsWarehouseLocationIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.ErtsWarehouseLocationIDColumn">ErtsWarehouseLocationID Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsWarehouseLocationID {
      // Shares ErtsWarehouseLocationIDColumn with the ErtsWarehouseLocation relation, in the same
      // way as ErtsInventoryID.
      get {
        System.Guid intercepted;
        if (this.GetInterceptor<System.Guid>("ErtsWarehouseLocationID", () => this.GetErtsWarehouseLocationIDImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetErtsWarehouseLocationIDImpl();
      }
      set {
        if ((this.SetInterceptor("ErtsWarehouseLocationID", value, (v) => this.SetErtsWarehouseLocationIDImpl(v)) == false)) {
          this.SetErtsWarehouseLocationIDImpl(value);
        }
      }
    }

    private System.Guid GetErtsWarehouseLocationIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ErtsWarehouseLocationIDColumn, typeof(System.Guid), false)));
    }

    private void SetErtsWarehouseLocationIDImpl(System.Guid value) {
      // Like the other key setters, this writes the Guid as given and raises no change event for
      // the relation property.
      this.SetColumnValue(this.ErtsWarehouseLocationIDColumn, value);
    }
    #endregion

    #region PiecesReceived property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.PiecesReceivedColumn">PiecesReceived Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn PiecesReceivedColumn {
      get {
        return TypedTable.PiecesReceivedColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.PiecesReceivedColumn">PiecesReceived Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Nullable<System.Int32> PiecesReceived {
      // Nullable int, so a null from the interceptor or from the column reaches the caller as null
      // rather than as zero.
      get {
        System.Nullable<System.Int32> intercepted;
        if (this.GetInterceptor<System.Nullable<System.Int32>>("PiecesReceived", () => this.GetPiecesReceivedImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetPiecesReceivedImpl();
      }
      set {
        if ((this.SetInterceptor("PiecesReceived", value, (v) => this.SetPiecesReceivedImpl(v)) == false)) {
          this.SetPiecesReceivedImpl(value);
        }
      }
    }

    private System.Nullable<System.Int32> GetPiecesReceivedImpl() {
      // Passes typeof(System.Int32) with true, marking the column as nullable; the cast unboxes
      // either a boxed int or null into int?.
      return ((System.Nullable<System.Int32>)(this.GetColumnValue(this.PiecesReceivedColumn, typeof(System.Int32), true)));
    }

    private void SetPiecesReceivedImpl(System.Nullable<System.Int32> value) {
      // The value, null included, goes to SetColumnValue unchanged. No range check is made here,
      // so zero or negative counts are written as given.
      this.SetColumnValue(this.PiecesReceivedColumn, value);
    }
    #endregion

    #region WarehouseLocationReference property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.WarehouseLocationReferenceColumn">WarehouseLocationReference Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn WarehouseLocationReferenceColumn {
      get {
        return TypedTable.WarehouseLocationReferenceColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.WarehouseLocationReferenceColumn">WarehouseLocationReference Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(50)]
    public virtual string WarehouseLocationReference {
      // MaxTextLength(50) records a 50-character limit as metadata; neither this setter nor
      // SetWarehouseLocationReferenceImpl checks the length itself.
      get {
        string intercepted;
        if (this.GetInterceptor<string>("WarehouseLocationReference", () => this.GetWarehouseLocationReferenceImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetWarehouseLocationReferenceImpl();
      }
      set {
        if ((this.SetInterceptor("WarehouseLocationReference", value, (v) => this.SetWarehouseLocationReferenceImpl(v)) == false)) {
          this.SetWarehouseLocationReferenceImpl(value);
        }
      }
    }

    private string GetWarehouseLocationReferenceImpl() {
      // The text column is read with the nullable flag true, so a null string can be returned.
      return ((string)(this.GetColumnValue(this.WarehouseLocationReferenceColumn, typeof(string), true)));
    }

    private void SetWarehouseLocationReferenceImpl(string value) {
      this.SetColumnValue(this.WarehouseLocationReferenceColumn, value);
    }
    #endregion

    #region IsDeleted property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.IsDeletedColumn">IsDeleted Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn IsDeletedColumn {
      get {
        return TypedTable.IsDeletedColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.IsDeletedColumn">IsDeleted Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual bool IsDeleted {
      // A stored flag: setting it only changes this column's value, and nothing here removes the
      // row from its table.
      get {
        bool intercepted;
        if (this.GetInterceptor<bool>("IsDeleted", () => this.GetIsDeletedImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetIsDeletedImpl();
      }
      set {
        if ((this.SetInterceptor("IsDeleted", value, (v) => this.SetIsDeletedImpl(v)) == false)) {
          this.SetIsDeletedImpl(value);
        }
      }
    }

    private bool GetIsDeletedImpl() {
      // Non-nullable bool, read with false and cast directly.
      return ((bool)(this.GetColumnValue(this.IsDeletedColumn, typeof(bool), false)));
    }

    private void SetIsDeletedImpl(bool value) {
      this.SetColumnValue(this.IsDeletedColumn, value);
    }
    #endregion

    #region ModifiedOn property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ModifiedOnColumn">ModifiedOn Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get {
        return TypedTable.ModifiedOnColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.ModifiedOnColumn">ModifiedOn Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      // Changes only when a caller or interceptor assigns it; nothing in this class updates
      // ModifiedOn, ModifiedBy or RowVersion when other properties change.
      get {
        System.DateTime intercepted;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn", () => this.GetModifiedOnImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetModifiedOnImpl();
      }
      set {
        if ((this.SetInterceptor("ModifiedOn", value, (v) => this.SetModifiedOnImpl(v)) == false)) {
          this.SetModifiedOnImpl(value);
        }
      }
    }

    private System.DateTime GetModifiedOnImpl() {
      // Cast straight to DateTime, with the nullable flag false as for the other required columns.
      return ((System.DateTime)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false)));
    }

    private void SetModifiedOnImpl(System.DateTime value) {
      this.SetColumnValue(this.ModifiedOnColumn, value);
    }
    #endregion

    #region ModifiedBy property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.ModifiedByColumn">ModifiedBy Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ModifiedByColumn {
      get {
        return TypedTable.ModifiedByColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.ModifiedByColumn">ModifiedBy Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ModifiedBy {
      // A Guid column with a setter like the key columns, though no relation property in this
      // class uses it.
      get {
        System.Guid intercepted;
        if (this.GetInterceptor<System.Guid>("ModifiedBy", () => this.GetModifiedByImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetModifiedByImpl();
      }
      set {
        if ((this.SetInterceptor("ModifiedBy", value, (v) => this.SetModifiedByImpl(v)) == false)) {
          this.SetModifiedByImpl(value);
        }
      }
    }

    private System.Guid GetModifiedByImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), false)));
    }

    private void SetModifiedByImpl(System.Guid value) {
      this.SetColumnValue(this.ModifiedByColumn, value);
    }
    #endregion

    #region RowVersion property
    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable.RowVersionColumn">RowVersion Column</see> for this row
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the <see cref="ErtsInventoryReceiptDataTable.RowVersionColumn">RowVersion Column</see> for this row
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      // A plain int property; this class writes it only through its own setter and never
      // increments it.
      get {
        int intercepted;
        if (this.GetInterceptor<int>("RowVersion", () => this.GetRowVersionImpl(), out intercepted)) {
          return intercepted;
        }
        return this.GetRowVersionImpl();
      }
      set {
        if ((this.SetInterceptor("RowVersion", value, (v) => this.SetRowVersionImpl(v)) == false)) {
          this.SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      // Read with the nullable flag false and cast to int.
      return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
    }

    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion

    /// <summary>
    /// Each descriptor takes the entity type ErtsInventoryReceipt, the column name, the CLR type,
    /// three flags and an access type. The second flag is true only for this column.
    /// </summary>
    public static readonly EntityColumn ErtsInventoryReceiptIDEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ErtsInventoryReceiptID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// All three flags are false, as for the other foreign key columns. Every descriptor here uses
    /// DataSourceAccessType.ReadWrite, including ErtsInventoryReceiptID, which has no property
    /// setter.
    /// </summary>
    public static readonly EntityColumn ErtsReceiptIDEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ErtsReceiptID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ErtsInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn ErtsWarehouseLocationIDEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ErtsWarehouseLocationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The first flag is true only here and for WarehouseLocationReference, the same two columns
    /// whose getters pass true to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "PiecesReceived", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Declared as System.String; the 50-character limit appears only on the property's
    /// MaxTextLength attribute, not in this descriptor.
    /// </summary>
    public static readonly EntityColumn WarehouseLocationReferenceEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "WarehouseLocationReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Boolean column with all flags false, matching the non-nullable IsDeleted getter.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DateTime descriptor with all flags false, matching the non-nullable ModifiedOn property.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Guid descriptor for ModifiedBy with all flags false, like the foreign key columns.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "ModifiedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The last descriptor, for RowVersion as System.Int32, again with all flags false.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsInventoryReceipt), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
