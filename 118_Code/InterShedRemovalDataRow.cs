/*
 * Maps one row of the InterShedRemoval table to typed properties for an entity class derived from
 * this abstract base. Each public property follows the same two-step pattern: the getter or setter
 * first offers the call to GetInterceptor or SetInterceptor, along with a delegate to a private
 * Impl method, and calls that Impl itself only when the interceptor returns false. The Impl
 * methods read and write cells through virtual DataColumn properties that fetch columns from the
 * typed table, so the row must belong to an InterShedRemovalDataTable before any accessor is used.
 * Two navigation properties resolve parent QuanebexInventory and Shed entities through named
 * relations and write their keys back into the foreign-key columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// Middle-tier entity class for managing instances of InterShedRemoval entities.
  /// </summary>
  /// <remarks>
  /// <para>
  /// This class manages <see href="http://www.fensafen.com/documentation/sdk60/html/1033/N_FensaFen_Persistence_Rdb_.htm">row</see> data for <see href="http://www.fensafen.com/documentation/sdk60/html/1033/T_FensaFen_Persistence_Rdb_RdbEntity.htm">RdbEntity</see> instances of the <b>InterShedRemoval</b> class.
  /// InterShedRemoval instances correspond exactly to rows of the <b>InterShedRemoval</b> data table.
  /// </para>
  /// <para>
  /// InterShedRemovalDataRow instances are created by the framework and should NOT be created directly (do not use the <tt>new</tt> keyword to create them).  
  /// </para>
  /// </remarks>
  [System.SerializableAttribute()]
  public abstract class InterShedRemovalDataRow : QuanebexBusinessObjectBase, IRdbEntity {
    #region Column entity tokens
    /// <summary>
    /// Entity token for the <tt>Id</tt> column.
    /// </summary>
    public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InterShedRemoval), "Id", typeof(System.Guid), false, true, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>QuanebexInventoryId</tt> column.
    /// </summary>
    public static readonly EntityColumn QuanebexInventoryIdEntityColumn = new EntityColumn(typeof(InterShedRemoval), "QuanebexInventoryId", typeof(System.Guid), false, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>ShedId</tt> column.
    /// </summary>
    public static readonly EntityColumn ShedIdEntityColumn = new EntityColumn(typeof(InterShedRemoval), "ShedId", typeof(System.Guid), false, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>CreatedOn</tt> column.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(InterShedRemoval), "CreatedOn", typeof(System.DateTime), false, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>CreatedBy</tt> column.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(InterShedRemoval), "CreatedBy", typeof(System.Guid), false, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>ModifiedOn</tt> column.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(InterShedRemoval), "ModifiedOn", typeof(System.DateTime), true, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>ModifiedBy</tt> column.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(InterShedRemoval), "ModifiedBy", typeof(System.Guid), true, false, false,
              default(DataSourceAccessType));
    /// <summary>
    /// Entity token for the <tt>RowVersion</tt> column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(InterShedRemoval), "RowVersion", typeof(int), false, false, false,
              default(DataSourceAccessType));
    #endregion
    #region Column accessors
    /// <summary>
    /// Strongly-typed data table to which this row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new InterShedRemovalDataTable TypedTable { get { return (InterShedRemovalDataTable)base.Table; } }
    /// <summary>
    /// Hides the base static method and returns the typed table class, which is the same type that
    /// TypedTable casts base.Table to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(InterShedRemovalDataTable); }
    /// <summary>
    /// SQL <b>WHERE</b> clause used when sending requests for <tt>InterShedRemoval</tt> entities via <tt>RdbDataSource.Fill(...)</tt>.
    /// </summary>
    /// <remarks>
    /// If this property is overridden, the overridden version MUST begin with "<tt>WHERE</tt>" and MUST use SQL 92 syntax. 
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }
    /// <summary>
    /// If true, <tt>RdbDataSource.Fill(...)</tt> will use the SQL select-list keyword <b>DISTINCT</b> when sending requests for <tt>InterShedRemoval</tt> entities.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    /// <summary>
    /// The related QuanebexInventory instance.
    /// </summary>
    /// <value>
    /// The related QuanebexInventory instance.
    /// </value>
    [RelationProperty("QuanebexInventory_InterShedRemoval",  default(QueryDirection))]
    public virtual QuanebexInventory QuanebexInventory  {
      get {
        QuanebexInventory returnValue;
        // GetInterceptor receives the property name and a delegate to the real getter. When it
        // returns true, its out value is returned as is and GetQuanebexInventoryImpl is not called
        // here; when it returns false, the parent is looked up directly on the next line.
        if (this.GetInterceptor<QuanebexInventory>("QuanebexInventory", new PropertyGetterCore<QuanebexInventory>(GetQuanebexInventoryImpl), out returnValue)) 
          return returnValue;
        return GetQuanebexInventoryImpl();
      }
      set {
        // A true result from SetInterceptor means the assignment was handled there, so the direct
        // call below is skipped. SetQuanebexInventoryImpl runs here only when the result is false.
        // Every property in this class repeats the same check-then-fallback order.
        if (this.SetInterceptor<QuanebexInventory>("QuanebexInventory", value, new PropertySetterCore<QuanebexInventory>(SetQuanebexInventoryImpl))) return;
        SetQuanebexInventoryImpl(value);
      }
    }
    private QuanebexInventory GetQuanebexInventoryImpl() {
      // Looks up the parent through the QuanebexInventory_InterShedRemoval relation, which is the
      // name given in the RelationProperty attribute above, using the persistence manager's
      // default query strategy. The property therefore returns the related entity rather than just
      // the stored key.
      return this.GetParent<QuanebexInventory>(EntityRelations.QuanebexInventory_InterShedRemoval, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetQuanebexInventoryImpl(QuanebexInventory value) {
      // Assigning null clears the foreign-key column instead of copying a key from a parent
      // entity.
      if (value == null) {
        SetNull(QuanebexInventoryIdColumn);
      } else {
        // Passes the parent entity together with its QuanebexInventoryIDColumn, so the value
        // written to QuanebexInventoryIdColumn is set with reference to the parent's own key
        // column rather than from a Guid supplied by the caller.
        SetColumnValue(QuanebexInventoryIdColumn, value, value.QuanebexInventoryIDColumn);
      }
      // Raised after either branch, under the navigation property's name only. This method raises
      // no separate event for QuanebexInventoryId.
      OnPropertyChanged(new PropertyChangedEventArgs("QuanebexInventory"));
    }
    /// <summary>
    /// The related Shed instance.
    /// </summary>
    /// <value>
    /// The related Shed instance.
    /// </value>
    [RelationProperty("Shed_InterShedRemoval",  default(QueryDirection))]
    public virtual Shed Shed  {
      get {
        Shed returnValue;
        // Same interceptor pattern as QuanebexInventory: a true result returns the intercepted
        // Shed, and otherwise GetShedImpl resolves it.
        if (this.GetInterceptor<Shed>("Shed", new PropertyGetterCore<Shed>(GetShedImpl), out returnValue)) 
          return returnValue;
        return GetShedImpl();
      }
      set {
        if (this.SetInterceptor<Shed>("Shed", value, new PropertySetterCore<Shed>(SetShedImpl))) return;
        SetShedImpl(value);
      }
    }
    private Shed GetShedImpl() {
      // Resolves the parent Shed through the Shed_InterShedRemoval relation and the default query
      // strategy, matching the name in the RelationProperty attribute.
      return this.GetParent<Shed>(EntityRelations.Shed_InterShedRemoval, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetShedImpl(Shed value) {
      // A null value clears ShedIdColumn. Otherwise the key is set from the Shed's ShedIDColumn.
      // In both cases a change event for Shed follows.
      if (value == null) {
        SetNull(ShedIdColumn);
      } else {
        SetColumnValue(ShedIdColumn, value, value.ShedIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Shed"));
    }
    /// <summary>
    /// Each column property reads its DataColumn from TypedTable on every call. These properties
    /// are virtual, and the Impl methods go through them rather than through the table, so a
    /// derived class that overrides one redirects both the reads and the writes of that value.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IdColumn { get { return this.TypedTable.IdColumn; } }
    /// <summary>
    /// Identifier for this <tt>InterShedRemoval</tt> instance.  Maps to column <tt>InterShedRemoval.Id</tt>.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid Id {
      // Id has a getter only, so this class offers no way to assign the identifier. IdEntityColumn
      // is the only token built with its fifth argument set to true.
      get {
        System.Guid returnValue;
        if (this.GetInterceptor<System.Guid>("Id", new PropertyGetterCore<System.Guid>(GetIdImpl), out returnValue)) return returnValue;
        return GetIdImpl();
      }
    }
    private System.Guid GetIdImpl() {
      // The third argument to GetColumnValue is false here and in every accessor whose property
      // type is not Nullable. It is true only for ModifiedOn and ModifiedBy.
      return (System.Guid)GetColumnValue(this.IdColumn, typeof(System.Guid), false);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn QuanebexInventoryIdColumn { get { return this.TypedTable.QuanebexInventoryIdColumn; } }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.QuanebexInventoryId</tt>.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid QuanebexInventoryId {
      get {
        System.Guid returnValue;
        if (this.GetInterceptor<System.Guid>("QuanebexInventoryId", new PropertyGetterCore<System.Guid>(GetQuanebexInventoryIdImpl), out returnValue)) return returnValue;
        return GetQuanebexInventoryIdImpl();
      }
      set {
        if (this.SetInterceptor<System.Guid>("QuanebexInventoryId", value, new PropertySetterCore<System.Guid>(SetQuanebexInventoryIdImpl))) return;
        SetQuanebexInventoryIdImpl(value);
      }
    }
    private System.Guid GetQuanebexInventoryIdImpl() {
      return (System.Guid)GetColumnValue(this.QuanebexInventoryIdColumn, typeof(System.Guid), false);
    }
    private void SetQuanebexInventoryIdImpl(System.Guid value) {
      // Unlike SetQuanebexInventoryImpl, this writes the Guid to the column directly, and this
      // method raises no QuanebexInventory change event.
      SetColumnValue(this.QuanebexInventoryIdColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ShedIdColumn { get { return this.TypedTable.ShedIdColumn; } }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.ShedId</tt>.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ShedId {
      get {
        System.Guid returnValue;
        if (this.GetInterceptor<System.Guid>("ShedId", new PropertyGetterCore<System.Guid>(GetShedIdImpl), out returnValue)) return returnValue;
        return GetShedIdImpl();
      }
      set {
        if (this.SetInterceptor<System.Guid>("ShedId", value, new PropertySetterCore<System.Guid>(SetShedIdImpl))) return;
        SetShedIdImpl(value);
      }
    }
    private System.Guid GetShedIdImpl() {
      return (System.Guid)GetColumnValue(this.ShedIdColumn, typeof(System.Guid), false);
    }
    private void SetShedIdImpl(System.Guid value) {
      // Writes the raw Guid to ShedIdColumn. The Shed change event is raised only by SetShedImpl,
      // not here.
      SetColumnValue(this.ShedIdColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn { get { return this.TypedTable.CreatedOnColumn; } }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.CreatedOn</tt>.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime returnValue;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out returnValue)) return returnValue;
        return GetCreatedOnImpl();
      }
      set {
        if (this.SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl))) return;
        SetCreatedOnImpl(value);
      }
    }
    private System.DateTime GetCreatedOnImpl() {
      // CreatedOn is a non-nullable DateTime, so the object returned by GetColumnValue is unboxed
      // straight to DateTime.
      return (System.DateTime)GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
    }
    private void SetCreatedOnImpl(System.DateTime value) {
      SetColumnValue(this.CreatedOnColumn, value);
    }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.CreatedBy</tt>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn { get { return this.TypedTable.CreatedByColumn; } }
    /// <summary>
    /// CreatedBy is a non-nullable Guid, matching the false fourth argument in
    /// CreatedByEntityColumn, so its getter unboxes straight to Guid.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      get {
        System.Guid returnValue;
        if (this.GetInterceptor<System.Guid>("CreatedBy", new PropertyGetterCore<System.Guid>(GetCreatedByImpl), out returnValue)) return returnValue;
        return GetCreatedByImpl();
      }
      set {
        if (this.SetInterceptor<System.Guid>("CreatedBy", value, new PropertySetterCore<System.Guid>(SetCreatedByImpl))) return;
        SetCreatedByImpl(value);
      }
    }
    private System.Guid GetCreatedByImpl() {
      return (System.Guid)GetColumnValue(this.CreatedByColumn, typeof(System.Guid), false);
    }
    private void SetCreatedByImpl(System.Guid value) {
      SetColumnValue(this.CreatedByColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn { get { return this.TypedTable.ModifiedOnColumn; } }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.ModifiedOn</tt>.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ModifiedOn {
      get {
        System.Nullable<System.DateTime> returnValue;
        // The nullable property type pairs with the true fourth argument in
        // ModifiedOnEntityColumn. It is the only DateTime column declared that way.
        if (this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetModifiedOnImpl), out returnValue)) return returnValue;
        return GetModifiedOnImpl();
      }
      set {
        if (this.SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetModifiedOnImpl))) return;
        SetModifiedOnImpl(value);
      }
    }
    private System.Nullable<System.DateTime> GetModifiedOnImpl() {
      // Passes typeof(DateTime) as the value type but true as the last argument, then casts to
      // DateTime?, so a null reference returned by GetColumnValue becomes a ModifiedOn without a
      // value.
      return (System.Nullable<System.DateTime>)GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
    }
    private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
      // A DateTime? without a value is passed to SetColumnValue as a boxed null. How the cell
      // stores it is left to SetColumnValue.
      SetColumnValue(this.ModifiedOnColumn, value);
    }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.ModifiedBy</tt>.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn { get { return this.TypedTable.ModifiedByColumn; } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ModifiedBy {
      get {
        System.Nullable<System.Guid> returnValue;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", new PropertyGetterCore<System.Nullable<System.Guid>>(GetModifiedByImpl), out returnValue)) return returnValue;
        return GetModifiedByImpl();
      }
      set {
        if (this.SetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetModifiedByImpl))) return;
        SetModifiedByImpl(value);
      }
    }
    private System.Nullable<System.Guid> GetModifiedByImpl() {
      // Mirrors GetModifiedOnImpl for Guid: typeof(Guid) is passed with true, and the cast to
      // Guid? turns a null result into a ModifiedBy without a value.
      return (System.Nullable<System.Guid>)GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), true);
    }
    private void SetModifiedByImpl(System.Nullable<System.Guid> value) {
      // As with ModifiedOn, clearing ModifiedBy passes a boxed null through to SetColumnValue.
      SetColumnValue(this.ModifiedByColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }
    /// <summary>
    /// Maps to column <tt>InterShedRemoval.RowVersion</tt>.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      get {
        int returnValue;
        // RowVersion is an Int32 column, and both DBDataType and GetColumnValue name System.Int32.
        // Unlike Id, it has a public setter.
        if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out returnValue)) return returnValue;
        return GetRowVersionImpl();
      }
      set {
        if (this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl))) return;
        SetRowVersionImpl(value);
      }
    }
    private int GetRowVersionImpl() {
      // Unboxes the column value directly to int, with false as the third argument, like the other
      // non-nullable columns.
      return (int)GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion
    #region Constructor
    /// <summary>
    /// The constructor is protected and the class is abstract, so instances come only from a
    /// derived type. The DataRowBuilder is handed straight to the base constructor.
    /// </summary>
    protected InterShedRemovalDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder) { }
    #endregion
  }
}
