/*
 * Represents one row of a typed ItemFecFailure table as an entity that links an optional
 * FecFailure parent and an optional Item parent, with its own Guid key and an IsDeleted flag. Each
 * public property hands the call to an interceptor first and falls back to a private Impl method
 * that reads or writes the row's column. The FecFailure and Item object properties resolve parents
 * through named relations from the same FecFailureID and ItemID columns that the nullable Guid
 * properties expose. Static EntityColumn fields describe the four columns for the persistence
 * layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Entity and all generated code for DataRow for entity ItemFecFailure class.
  /// </summary>
  /// <remarks>
  /// DO NOT CHANGE this classes with the designer ... it may or will cause all changes to be lost.
  /// Instead use the partial class, which will NOT be overwritten by DevForceStudio.
  /// </remarks>
  [Serializable]
  public abstract class ItemFecFailureDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The builder comes from the owning data table; System.Data rows cannot be created without
    /// one, so rows are made by the table.
    /// </summary>
    protected ItemFecFailureDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Utility Methods

    /// <summary>
    /// `new` hides the base Table; the cast throws InvalidCastException if the row sits in a table
    /// that is not an ItemFecFailureDataTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public new ItemFecFailureDataTable TypedTable { get { return (ItemFecFailureDataTable)base.Table; } }
    /// <summary>
    /// Static, so the table type is available before any row exists.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(ItemFecFailureDataTable); }

    #endregion

    /// <summary>
    /// Each read follows the FecFailure_ItemFecFailure relation from the current FecFailureID
    /// value; no parent reference is cached on the row.
    /// </summary>
    [RelationProperty("FecFailure_ItemFecFailure", QueryDirection.ParentQuery)]
    public virtual FecFailure FecFailure {
      // An interceptor that returns true supplies the result through its out parameter; on false
      // the relation lookup in GetFecFailureImpl runs.
      get { FecFailure result; return GetInterceptor<FecFailure>("FecFailure", new PropertyGetterCore<FecFailure>(GetFecFailureImpl), out result) ? result : GetFecFailureImpl(); }
      // The Impl setter runs only when SetInterceptor returns false, meaning nothing intercepted
      // the assignment.
      set { if (!SetInterceptor<FecFailure>("FecFailure", value, new PropertySetterCore<FecFailure>(SetFecFailureImpl))) SetFecFailureImpl(value); }
    }
    private FecFailure GetFecFailureImpl() {
      return GetParent<FecFailure>(EntityRelations.FecFailure_ItemFecFailure, PersistenceManager.DefaultQueryStrategy);
    }
    private void
    SetFecFailureImpl(FecFailure value) {
      // Null clears FecFailureIDColumn; a parent object is passed together with its own
      // FecFailureIDColumn as the source column.
      if (value == null) SetNull(FecFailureIDColumn);
      else SetColumnValue(FecFailureIDColumn, value, value.FecFailureIDColumn);
      // The notification names the object property and fires after either branch.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FecFailure"));
    }
    /// <summary>
    /// Resolves through Item_ItemFecFailure, a different relation from the Item link used by other
    /// entities, but uses the same lookup pattern.
    /// </summary>
    [RelationProperty("Item_ItemFecFailure", QueryDirection.ParentQuery)]
    public virtual Item Item {
      get { Item result; return GetInterceptor<Item>("Item", new PropertyGetterCore<Item>(GetItemImpl), out result) ? result : GetItemImpl(); }
      set { if (!SetInterceptor<Item>("Item", value, new PropertySetterCore<Item>(SetItemImpl))) SetItemImpl(value); }
    }
    private Item GetItemImpl() {
      return GetParent<Item>(EntityRelations.Item_ItemFecFailure, PersistenceManager.DefaultQueryStrategy);
    }
    private void
    SetItemImpl(Item value) {
      // Same null handling as SetFecFailureImpl, applied to ItemIDColumn.
      if (value == null) SetNull(ItemIDColumn);
      else SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item"));
    }
    
    // Property metadata

    #region Query fields 

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn ItemFecFailureIDColumn { get { return TypedTable.ItemFecFailureIDColumn; } }
    /// <summary>
    /// No setter is declared, so the key is read-only through this property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemFecFailureID {
      get { System.Guid result; return GetInterceptor<System.Guid>("ItemFecFailureID", new PropertyGetterCore<System.Guid>(GetItemFecFailureIDImpl), out result) ? result : GetItemFecFailureIDImpl(); }
    }
    private System.Guid
    GetItemFecFailureIDImpl() {
      // The last argument is false here and for IsDeleted and true for the two Guid? columns,
      // matching each property's nullability.
      return (System.Guid)GetColumnValue(ItemFecFailureIDColumn, typeof(System.Guid), false);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn ItemIDColumn { get { return TypedTable.ItemIDColumn; } }
    /// <summary>
    /// Null here is the same state SetItemImpl(null) leaves behind, since both write ItemIDColumn.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? ItemID {
      get { System.Guid? result; return GetInterceptor<System.Guid?>("ItemID", new PropertyGetterCore<System.Guid?>(GetItemIDImpl), out result) ? result : GetItemIDImpl(); }
      set { if (!SetInterceptor<System.Guid?>("ItemID", value, new PropertySetterCore<System.Guid?>(SetItemIDImpl))) SetItemIDImpl(value); }
    }
    private System.Guid?
    GetItemIDImpl() {
      return (System.Guid?)GetColumnValue(ItemIDColumn, typeof(System.Guid), true);
    }

    private void
    SetItemIDImpl(System.Guid? value) {
      // Writes the column only; the Item property is not notified here, although its next read
      // resolves from the new value.
      SetColumnValue(ItemIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn FecFailureIDColumn { get { return TypedTable.FecFailureIDColumn; } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? FecFailureID {
      // Shares FecFailureIDColumn with the FecFailure property, so a new Guid here changes which
      // parent that property returns.
      get { System.Guid? result; return GetInterceptor<System.Guid?>("FecFailureID", new PropertyGetterCore<System.Guid?>(GetFecFailureIDImpl), out result) ? result : GetFecFailureIDImpl(); }
      set { if (!SetInterceptor<System.Guid?>("FecFailureID", value, new PropertySetterCore<System.Guid?>(SetFecFailureIDImpl))) SetFecFailureIDImpl(value); }
    }
    private System.Guid?
    GetFecFailureIDImpl() {
      return (System.Guid?)GetColumnValue(FecFailureIDColumn, typeof(System.Guid), true);
    }

    private void
    SetFecFailureIDImpl(System.Guid? value) {
      SetColumnValue(FecFailureIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }
    /// <summary>
    /// The flag is stored and read only; nothing in this class filters rows on it.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsDeleted {
      get { System.Boolean result; return GetInterceptor<System.Boolean>("IsDeleted", new PropertyGetterCore<System.Boolean>(GetIsDeletedImpl), out result) ? result : GetIsDeletedImpl(); }
      set { if (!SetInterceptor<System.Boolean>("IsDeleted", value, new PropertySetterCore<System.Boolean>(SetIsDeletedImpl))) SetIsDeletedImpl(value); }
    }
    private System.Boolean
    GetIsDeletedImpl() {
      return (System.Boolean)GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false);
    }

    private void
    SetIsDeletedImpl(System.Boolean value) {
      SetColumnValue(IsDeletedColumn, value);
    }
    #endregion
    #region EntityColumn metadata

    /// <summary>
    /// Only the key column has its second flag set; the foreign-key columns set the first flag
    /// instead, which lines up with their nullable properties.
    /// </summary>
    public static readonly EntityColumn ItemFecFailureIDEntityColumn = new EntityColumn(typeof(ItemFecFailure), "ItemFecFailureID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(ItemFecFailure), "ItemID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FecFailureIDEntityColumn = new EntityColumn(typeof(ItemFecFailure), "FecFailureID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ItemFecFailure), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
    
    /// <summary>
    /// Both are virtual with fixed values in this base class, so a subclass can override either
    /// one.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual string SqlWhereClause { get { return ""; } }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual bool ForceSqlDistinct { get { return false; } }
  }
}
