/*
 * Defines the abstract base for the rows that link a declaration item to a document. Each row
 * holds a Guid key, nullable ItemID and DocumentID link columns and an IsDeleted flag. Every
 * property passes through an interceptor before its private Impl method, which reads or writes the
 * column found through TypedTable. The Document and DeclarationItem relation properties load
 * parents with GetParent, and their setters write the same link columns that DocumentID and ItemID
 * expose. Each column is therefore reachable in two ways.
 */
using System;
using FensaFen.Util;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class DeclarationItemDocumentDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// The builder is handed to the base row unchanged; this class holds no instance fields.
    /// </summary>
    protected DeclarationItemDocumentDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public DeclarationItemDocumentDataTable TypedTable {
      get {
        // The cast fails with InvalidCastException if the row belongs to any other table type, and
        // all the *Column properties depend on it.
        return (DeclarationItemDocumentDataTable)this.Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Gives the table class for this row type without needing a row.
      return typeof(DeclarationItemDocumentDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Virtual default of an empty string; derived row types may override it.
        return string.Empty;
      }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    [RelationProperty("Document_DeclarationItemDocument", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.Document Document {
      get {
        CYRETIX.Sequoia.BusinessObjectModel.Document value;
        // A true result from the interceptor returns its out value and skips the relation lookup;
        // false falls back to GetDocumentImpl.
        if (GetInterceptor("Document", GetDocumentImpl, out value))
          return value;
        return this.GetDocumentImpl();
      }
      set {
        // Only when SetInterceptor returns false does the default write to DocumentIDColumn
        // happen.
        if (SetInterceptor("Document", value, SetDocumentImpl) == false)
          this.SetDocumentImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.Document GetDocumentImpl() {
      // Each call uses the Document_DeclarationItemDocument relation and the default query
      // strategy; nothing is kept between calls.
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.Document>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.Document_DeclarationItemDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDocumentImpl(CYRETIX.Sequoia.BusinessObjectModel.Document value) {
      // Null clears DocumentIDColumn; otherwise the value is copied from the parent's
      // DocumentIDColumn, which is the column the DocumentID property reads.
      if (value == null)
        this.SetNull(this.DocumentIDColumn);
      else
        this.SetColumnValue(this.DocumentIDColumn, value, value.DocumentIDColumn);
      // The event names the relation "Document" and is raised after the write, whether the value
      // was null or not.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Document"));
    }

    [RelationProperty("DeclarationItem_DeclarationItemDocument", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem DeclarationItem {
      get {
        CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem value;
        if (GetInterceptor("DeclarationItem", GetDeclarationItemImpl, out value))
          return value;
        return this.GetDeclarationItemImpl();
      }
      set {
        if (SetInterceptor("DeclarationItem", value, SetDeclarationItemImpl) == false)
          this.SetDeclarationItemImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem GetDeclarationItemImpl() {
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.DeclarationItem_DeclarationItemDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDeclarationItemImpl(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem value) {
      // Null clears ItemIDColumn; otherwise the parent's ItemIDColumn is copied, so ItemID
      // reflects the assignment.
      if (value == null)
        this.SetNull(this.ItemIDColumn);
      else
        this.SetColumnValue(this.ItemIDColumn, value, value.ItemIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }

    /// <summary>
    /// These descriptors are static, shared by all rows, and name the sealed
    /// DeclarationItemDocument type.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ItemDocumentIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemDocument), "ItemDocumentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ItemDocumentIDColumn {
      get {
        // This returns the table's cached column, so repeated access costs one field check.
        return this.TypedTable.ItemDocumentIDColumn;
      }
    }

    #region Property ItemDocumentID

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemDocumentID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ItemDocumentID", this.GetItemDocumentIDImpl, out value))
          return value;
        return this.GetItemDocumentIDImpl();
      }
    }

    private System.Guid GetItemDocumentIDImpl() {
      // Passing false reads the column as non-nullable to match the Guid cast; the link columns
      // pass true and return Guid?.
      return (System.Guid)this.GetColumnValue(this.ItemDocumentIDColumn, typeof(System.Guid), false);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemDocument), "ItemID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ItemIDColumn {
      get {
        return this.TypedTable.ItemIDColumn;
      }
    }

    #region Property ItemID
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ItemID {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("ItemID", this.GetItemIDImpl, out value))
          return value;
        return this.GetItemIDImpl();
      }
      set {
        if (this.SetInterceptor<System.Nullable<System.Guid>>("ItemID", value, this.SetItemIDImpl) == false)
          this.SetItemIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetItemIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.ItemIDColumn, typeof(System.Guid), true);
    }
    private void SetItemIDImpl(System.Nullable<System.Guid> value) {
      // This method shares ItemIDColumn with SetDeclarationItemImpl, so the later write wins, and
      // it raises no property change itself.
      this.SetColumnValue(this.ItemIDColumn, value);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemDocument), "DocumentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DocumentIDColumn {
      get {
        return this.TypedTable.DocumentIDColumn;
      }
    }

    #region Property DocumentID

    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DocumentID {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("DocumentID", this.GetDocumentIDImpl, out value))
          return value;
        return this.GetDocumentIDImpl();
      }
      set {
        if (this.SetInterceptor<System.Nullable<System.Guid>>("DocumentID", value, this.SetDocumentIDImpl) == false)
          this.SetDocumentIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetDocumentIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.DocumentIDColumn, typeof(System.Guid), true);
    }
    private void SetDocumentIDImpl(System.Nullable<System.Guid> value) {
      // Shares DocumentIDColumn with SetDocumentImpl; as with ItemID, no OnPropertyChanged call is
      // made here.
      this.SetColumnValue(this.DocumentIDColumn, value);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemDocument), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn IsDeletedColumn {
      get {
        return this.TypedTable.IsDeletedColumn;
      }
    }

    #region Property IsDeleted

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool value;
        if (this.GetInterceptor<bool>("IsDeleted", this.GetIsDeletedImpl, out value))
          return value;
        return this.GetIsDeletedImpl();
      }
      set {
        if (this.SetInterceptor<bool>("IsDeleted", value, this.SetIsDeletedImpl) == false)
          this.SetIsDeletedImpl(value);
      }
    }

    private bool GetIsDeletedImpl() {
      // Read as non-nullable and cast directly to bool.
      return (bool)this.GetColumnValue(this.IsDeletedColumn, typeof(bool), false);
    }
    private void SetIsDeletedImpl(bool value) {
      // Sets only the flag; the row stays in its table.
      this.SetColumnValue(this.IsDeletedColumn, value);
    }

    #endregion
  }
}
