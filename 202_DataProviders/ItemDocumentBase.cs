/*
 * Maps one row of a typed ItemDocument data table to an entity with two optional parent links,
 * Document and Item, plus its own Guid key and an IsDeleted flag. Every public property follows
 * one pattern: the getter or setter first offers the call to an interceptor and runs the private
 * Impl method only when the interceptor does not handle it. The parent-object properties and the
 * raw foreign-key Guid properties share the same DocumentID and ItemID columns, so changing one
 * changes what the other reads. Static EntityColumn fields describe the same four columns for the
 * persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Entity and all generated code for DataRow for entity ItemDocument class.
  /// </summary>
  /// <remarks>
  /// DO NOT CHANGE this classes with the designer ... it may or will cause all changes to be lost.
  /// Instead use the partial class, which will NOT be overwritten by DevForceStudio.
  /// </remarks>
  [Serializable]
  public abstract class ItemDocumentDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Takes the builder the data table supplies, as System.Data requires for every DataRow
    /// subclass, so rows are created by the table rather than constructed directly.
    /// </summary>
    protected ItemDocumentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Utility Methods

    /// <summary>
    /// Hides the base Table with the typed table; the cast throws InvalidCastException if this row
    /// ever belongs to a table of another type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public new ItemDocumentDataTable TypedTable { get { return (ItemDocumentDataTable)base.Table; } }
    /// <summary>
    /// Static, so callers can learn the matching table type without an instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(ItemDocumentDataTable); }

    #endregion

    /// <summary>
    /// The parent is not held in a field: each read looks it up through the Document_ItemDocument
    /// relation from the current DocumentID column value.
    /// </summary>
    [RelationProperty("Document_ItemDocument", QueryDirection.ParentQuery)]
    public virtual Document Document {
      // If the interceptor returns true its out value is used as is; otherwise GetDocumentImpl
      // runs.
      get { Document result; return GetInterceptor<Document>("Document", new PropertyGetterCore<Document>(GetDocumentImpl), out result) ? result : GetDocumentImpl(); }
      // SetInterceptor returning true means it already handled the assignment, so the Impl setter
      // is skipped.
      set { if (!SetInterceptor<Document>("Document", value, new PropertySetterCore<Document>(SetDocumentImpl))) SetDocumentImpl(value); }
    }
    private Document GetDocumentImpl() {
      return GetParent<Document>(EntityRelations.Document_ItemDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void
    SetDocumentImpl(Document value) {
      // A null parent clears the foreign-key column; otherwise the parent is passed with its
      // DocumentIDColumn as the source column for DocumentIDColumn.
      if (value == null) SetNull(DocumentIDColumn);
      else SetColumnValue(DocumentIDColumn, value, value.DocumentIDColumn);
      // Raised for both null and non-null assignments, after the column has changed.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Document"));
    }
    /// <summary>
    /// Same pattern as Document, but it resolves through the Item_ItemDocument relation using the
    /// ItemID column.
    /// </summary>
    [RelationProperty("Item_ItemDocument", QueryDirection.ParentQuery)]
    public virtual Item Item {
      get { Item result; return GetInterceptor<Item>("Item", new PropertyGetterCore<Item>(GetItemImpl), out result) ? result : GetItemImpl(); }
      set { if (!SetInterceptor<Item>("Item", value, new PropertySetterCore<Item>(SetItemImpl))) SetItemImpl(value); }
    }
    private Item GetItemImpl() {
      return GetParent<Item>(EntityRelations.Item_ItemDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void
    SetItemImpl(Item value) {
      // Mirrors SetDocumentImpl: null clears ItemIDColumn, otherwise the Item and its ItemIDColumn
      // are passed as the source.
      if (value == null) SetNull(ItemIDColumn);
      else SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Item"));
    }
    
    // Property metadata

    #region Query fields 

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn ItemDocumentIDColumn { get { return TypedTable.ItemDocumentIDColumn; } }
    /// <summary>
    /// Read-only: there is no setter, so the key can change only through the underlying row or
    /// column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemDocumentID {
      get { System.Guid result; return GetInterceptor<System.Guid>("ItemDocumentID", new PropertyGetterCore<System.Guid>(GetItemDocumentIDImpl), out result) ? result : GetItemDocumentIDImpl(); }
    }
    private System.Guid
    GetItemDocumentIDImpl() {
      // The last argument is false here and for IsDeleted, the two non-nullable properties, and
      // true for the Guid? columns.
      return (System.Guid)GetColumnValue(ItemDocumentIDColumn, typeof(System.Guid), false);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn ItemIDColumn { get { return TypedTable.ItemIDColumn; } }
    /// <summary>
    /// Nullable because the link to Item is optional; null matches what SetItemImpl(null) writes.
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
      // Writes the key directly and raises no PropertyChanged of its own, unlike the Item setter.
      SetColumnValue(ItemIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn DocumentIDColumn { get { return TypedTable.DocumentIDColumn; } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? DocumentID {
      // Reads the same column the Document property resolves through, so setting DocumentID
      // changes which Document is returned next.
      get { System.Guid? result; return GetInterceptor<System.Guid?>("DocumentID", new PropertyGetterCore<System.Guid?>(GetDocumentIDImpl), out result) ? result : GetDocumentIDImpl(); }
      set { if (!SetInterceptor<System.Guid?>("DocumentID", value, new PropertySetterCore<System.Guid?>(SetDocumentIDImpl))) SetDocumentIDImpl(value); }
    }
    private System.Guid?
    GetDocumentIDImpl() {
      return (System.Guid?)GetColumnValue(DocumentIDColumn, typeof(System.Guid), true);
    }

    private void
    SetDocumentIDImpl(System.Guid? value) {
      SetColumnValue(DocumentIDColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }
    /// <summary>
    /// A plain Boolean column; the flag is only stored and read here, and rows are not filtered by
    /// it.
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
    /// Only the key column has the second flag true; the two foreign-key columns instead have the
    /// first flag true, matching their nullable properties.
    /// </summary>
    public static readonly EntityColumn ItemDocumentIDEntityColumn = new EntityColumn(typeof(ItemDocument), "ItemDocumentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(ItemDocument), "ItemID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(ItemDocument), "DocumentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ItemDocument), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
    
    /// <summary>
    /// Both members are virtual and return fixed values here; a subclass can override either one.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual string SqlWhereClause { get { return ""; } }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsableAttribute(false)]
    public virtual bool ForceSqlDistinct { get { return false; } }
  }
}
