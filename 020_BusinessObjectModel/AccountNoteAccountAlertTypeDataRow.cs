/*
 * Defines the typed row for a link record that ties one AccountNote to one AccountNoteAlertType.
 * It holds its own Guid key plus the two parent IDs. Each public property first offers the read or
 * write to GetInterceptor or SetInterceptor under the property's name, and falls back to the
 * private ...Impl method only when the interceptor does not take it. The two relation properties
 * write the same foreign-key columns as AccountNoteID and AccountNoteAlertTypeID, so setting
 * either form changes the other. Every column accessor goes through TypedTable, so the row must
 * belong to an AccountNoteAccountAlertTypeDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class AccountNoteAccountAlertTypeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    /// <summary>
    /// Hands the builder straight to CYRETIXBusinessObject and adds no setup of its own.
    /// </summary>
    protected AccountNoteAccountAlertTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AccountNoteAccountAlertTypeDataTable TypedTable {
      // Hard cast of the base Table: a row held by any other table type throws
      // InvalidCastException here, and every column accessor below depends on this.
      get { return (AccountNoteAccountAlertTypeDataTable) this.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AccountNoteAccountAlertTypeDataTable); }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return "";}}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false;}}
      
    #region AccountNote Relation
     
    [RelationProperty("AccountNote_AccountNoteAccountAlertType", QueryDirection.ParentQuery)]
    public virtual AccountNote AccountNote {
      get {
        AccountNote _T;
        // When the interceptor handles the read, its value in _T is returned as is and
        // GetAccountNoteImpl is not called.
        if (GetInterceptor<AccountNote>("AccountNote", GetAccountNoteImpl, out _T)) return _T;
        return GetAccountNoteImpl();
      }
      set {
        // The value is written directly only when SetInterceptor returns false.
        if (!SetInterceptor<AccountNote>("AccountNote", value, SetAccountNoteImpl))
          SetAccountNoteImpl(value);
      }
    }

    private AccountNote GetAccountNoteImpl() {
      return 
          GetParent<AccountNote>(EntityRelations.AccountNote_AccountNoteAccountAlertType, this.PersistenceManager.DefaultQueryStrategy); }

    private void SetAccountNoteImpl(AccountNote value) {
      // A null parent clears the foreign key to a null column value; it does not write a Guid.
      if (value == null) {
        SetNull(AccountNoteIDColumn);
      } else {
        // The parent's key is read from its ClientNoteIDColumn and stored in this row's
        // AccountNoteIDColumn, so the two column names do not have to match.
        this.SetColumnValue(AccountNoteIDColumn, value, value.ClientNoteIDColumn);
      }

	  // Raised after either branch, so listeners hear of the change even when the link was
	  // cleared.
	  OnPropertyChanged(new PropertyChangedEventArgs("AccountNote"));
    }
    #endregion
    #region AccountNoteAlertType Relation
     
    [RelationProperty("AccountNoteAlertType_AccountNoteAccountAlertType", QueryDirection.ParentQuery)]
    public virtual AccountNoteAlertType AccountNoteAlertType {
      get {
        AccountNoteAlertType _T;
        if (GetInterceptor<AccountNoteAlertType>("AccountNoteAlertType", GetAccountNoteAlertTypeImpl, out _T)) return _T;
        return GetAccountNoteAlertTypeImpl();
      }
      set {
        if (!SetInterceptor<AccountNoteAlertType>("AccountNoteAlertType", value, SetAccountNoteAlertTypeImpl))
          SetAccountNoteAlertTypeImpl(value);
      }
    }

    private AccountNoteAlertType GetAccountNoteAlertTypeImpl() {
      return 
          GetParent<AccountNoteAlertType>(EntityRelations.AccountNoteAlertType_AccountNoteAccountAlertType, this.PersistenceManager.DefaultQueryStrategy); }

    private void SetAccountNoteAlertTypeImpl(AccountNoteAlertType value) {
      if (value == null) {
        SetNull(AccountNoteAlertTypeIDColumn);
      } else {
        // Same pattern as the AccountNote link, but here the parent's key column has the same name
        // as this row's column.
        this.SetColumnValue(AccountNoteAlertTypeIDColumn, value, value.AccountNoteAlertTypeIDColumn);
      }

	  OnPropertyChanged(new PropertyChangedEventArgs("AccountNoteAlertType"));
    }
    #endregion


    #region ColumnProperties

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountNoteAccountAlertTypeIDColumn { get { return TypedTable.AccountNoteAccountAlertTypeIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountNoteAccountAlertTypeID { 
      get {
        System.Guid _T;
        if (GetInterceptor<System.Guid>("AccountNoteAccountAlertTypeID", GetAccountNoteAccountAlertTypeIDImpl, out _T)) return _T;
        return GetAccountNoteAccountAlertTypeIDImpl();
      }
    }

    /// <summary>
    /// The result is cast straight to Guid, so whatever GetColumnValue returns for this column must
    /// already be a Guid.
    /// </summary>
    private System.Guid GetAccountNoteAccountAlertTypeIDImpl() { return (System.Guid)GetColumnValue(AccountNoteAccountAlertTypeIDColumn, typeof(System.Guid), false); }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountNoteIDColumn { get { return TypedTable.AccountNoteIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountNoteID { 
      get {
        System.Guid _T;
        if (GetInterceptor<System.Guid>("AccountNoteID", GetAccountNoteIDImpl, out _T)) return _T;
        return GetAccountNoteIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("AccountNoteID", value, SetAccountNoteIDImpl))
          SetAccountNoteIDImpl(value);
      }
    }

    private System.Guid GetAccountNoteIDImpl() { return (System.Guid)GetColumnValue(AccountNoteIDColumn, typeof(System.Guid), false); }
    /// <summary>
    /// Writes the raw Guid without the PropertyChanged call that SetAccountNoteImpl makes, even
    /// though both write to the same column.
    /// </summary>
    private void SetAccountNoteIDImpl(System.Guid value) { SetColumnValue(AccountNoteIDColumn, value); }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountNoteAlertTypeIDColumn { get { return TypedTable.AccountNoteAlertTypeIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountNoteAlertTypeID { 
      get {
        System.Guid _T;
        if (GetInterceptor<System.Guid>("AccountNoteAlertTypeID", GetAccountNoteAlertTypeIDImpl, out _T)) return _T;
        return GetAccountNoteAlertTypeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("AccountNoteAlertTypeID", value, SetAccountNoteAlertTypeIDImpl))
          SetAccountNoteAlertTypeIDImpl(value);
      }
    }

    private System.Guid GetAccountNoteAlertTypeIDImpl() { return (System.Guid)GetColumnValue(AccountNoteAlertTypeIDColumn, typeof(System.Guid), false); }
    private void SetAccountNoteAlertTypeIDImpl(System.Guid value) { SetColumnValue(AccountNoteAlertTypeIDColumn, value); }

    /// <summary>
    /// Of the three descriptors, only the key's descriptor passes true as its second flag; the two
    /// foreign keys pass false.
    /// </summary>
    public static readonly EntityColumn AccountNoteAccountAlertTypeIDEntityColumn = 
        new EntityColumn(typeof(AccountNoteAccountAlertType), "AccountNoteAccountAlertTypeID", 
        typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn AccountNoteIDEntityColumn = 
        new EntityColumn(typeof(AccountNoteAccountAlertType), "AccountNoteID", 
        typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn AccountNoteAlertTypeIDEntityColumn = 
        new EntityColumn(typeof(AccountNoteAccountAlertType), "AccountNoteAlertTypeID", 
        typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    #endregion ColumnProperties
  }
}
