/*
 * Defines the abstract base for the rows that link a declaration item to an AI statement. Each row
 * holds its own Guid key, two nullable Guid link columns (ItemID and AiStatementID) and an
 * IsDeleted flag. Every public property first asks GetInterceptor or SetInterceptor and only falls
 * back to its private Impl method when the interceptor does not handle the call. The two relation
 * properties resolve their parent objects through GetParent with an EntityRelations constant.
 * Their setters write the same link columns that the ItemID and AiStatementID properties expose,
 * so the two kinds of property share state.
 */
using System;
using FensaFen.Util;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class DeclarationItemAiStatementDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// The builder goes unchanged to the base row; this type keeps no instance fields, so every
    /// value lives in the row's columns.
    /// </summary>
    protected DeclarationItemAiStatementDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public DeclarationItemAiStatementDataTable TypedTable {
      get {
        // Every *Column property below goes through this cast, so a row placed in a table of any
        // other type throws InvalidCastException on first column access.
        return (DeclarationItemAiStatementDataTable)this.Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Lets callers find the matching table class from the row type without an instance.
      return typeof(DeclarationItemAiStatementDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Virtual default of an empty string, which a derived row type may override.
        return string.Empty;
      }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    [RelationProperty("AIStatement_DeclarationItemAiStatement", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.AIStatement AIStatement {
      get {
        CYRETIX.Sequoia.BusinessObjectModel.AIStatement value;
        // When the interceptor returns true, its out value is returned as is and no parent lookup
        // runs; otherwise GetAIStatementImpl fetches the parent.
        if (GetInterceptor("AIStatement", GetAIStatementImpl, out value))
          return value;
        return this.GetAIStatementImpl();
      }
      set {
        // A false result means the interceptor did not take the assignment, so the default writes
        // the key column; a true result leaves the column alone here.
        if (SetInterceptor("AIStatement", value, SetAIStatementImpl) == false)
          this.SetAIStatementImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.AIStatement GetAIStatementImpl() {
      // The lookup uses the AIStatement_DeclarationItemAiStatement relation with the default query
      // strategy on every call; the result is not kept in a field.
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.AIStatement>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AIStatement_DeclarationItemAiStatement, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetAIStatementImpl(CYRETIX.Sequoia.BusinessObjectModel.AIStatement value) {
      // A null parent clears AiStatementIDColumn; otherwise the value comes from the parent's
      // AIStatementIDColumn. Because AiStatementID reads this same column, assigning AIStatement
      // changes what AiStatementID returns.
      if (value == null)
        this.SetNull(this.AiStatementIDColumn);
      else
        this.SetColumnValue(this.AiStatementIDColumn, value, value.AIStatementIDColumn);
      // The notification carries the relation name rather than the column name, and is raised
      // after the column write on both the null and non-null paths.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AIStatement"));
    }

    [RelationProperty("DeclarationItem_DeclarationItemAiStatement", QueryDirection.ParentQuery)]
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
      return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.DeclarationItem_DeclarationItemAiStatement, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDeclarationItemImpl(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem value) {
      // Same pattern as SetAIStatementImpl: null clears ItemIDColumn, otherwise it copies the
      // parent's ItemIDColumn, so the ItemID property sees the change.
      if (value == null)
        this.SetNull(this.ItemIDColumn);
      else
        this.SetColumnValue(this.ItemIDColumn, value, value.ItemIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }

    /// <summary>
    /// These descriptors are static and shared by all rows, and each names the concrete
    /// DeclarationItemAiStatement type rather than this abstract base.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ItemAiStatementIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemAiStatement), "ItemAiStatementID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn ItemAiStatementIDColumn {
      get {
        // Resolved through TypedTable on each call, so it needs the row to sit in a
        // DeclarationItemAiStatementDataTable.
        return this.TypedTable.ItemAiStatementIDColumn;
      }
    }

    #region Property ItemAiStatementID

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemAiStatementID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ItemAiStatementID", this.GetItemAiStatementIDImpl, out value))
          return value;
        return this.GetItemAiStatementIDImpl();
      }
    }

    private System.Guid GetItemAiStatementIDImpl() {
      // The third argument is false here and true for the two link columns, matching whether the
      // result is cast to Guid or to Guid?.
      return (System.Guid)this.GetColumnValue(this.ItemAiStatementIDColumn, typeof(System.Guid), false);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemAiStatement), "ItemID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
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
      // Writes the same column as SetDeclarationItemImpl, so the last of the two setters wins.
      // Unlike that method, this one makes no OnPropertyChanged call.
      this.SetColumnValue(this.ItemIDColumn, value);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn AiStatementIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemAiStatement), "AiStatementID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AiStatementIDColumn {
      get {
        return this.TypedTable.AiStatementIDColumn;
      }
    }

    #region Property AiStatementID

    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> AiStatementID {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("AiStatementID", this.GetAiStatementIDImpl, out value))
          return value;
        return this.GetAiStatementIDImpl();
      }
      set {
        if (this.SetInterceptor<System.Nullable<System.Guid>>("AiStatementID", value, this.SetAiStatementIDImpl) == false)
          this.SetAiStatementIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetAiStatementIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.AiStatementIDColumn, typeof(System.Guid), true);
    }
    private void SetAiStatementIDImpl(System.Nullable<System.Guid> value) {
      // Shares AiStatementIDColumn with SetAIStatementImpl and, like SetItemIDImpl, raises no
      // change notification itself.
      this.SetColumnValue(this.AiStatementIDColumn, value);
    }

    #endregion
    public static readonly FensaFen.Persistence.EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationItemAiStatement), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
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
      // Read as non-nullable and cast straight to bool, like the key column.
      return (bool)this.GetColumnValue(this.IsDeletedColumn, typeof(bool), false);
    }
    private void SetIsDeletedImpl(bool value) {
      // Only the flag column changes; this method does not remove the row from its table.
      this.SetColumnValue(this.IsDeletedColumn, value);
    }

    #endregion
  }
}
