/*
 * Typed row for an alert-level lookup entity that holds a Guid key, a description of at most 15
 * characters and a display order. It also serves as an enumeration: three static pairs of methods
 * fetch fixed records by a hard-coded primary key. They use either the PersistenceManager passed
 * in or PersistenceManager.DefaultManager. Reads and writes pass through the interceptor hooks
 * before falling back to the private column methods. All column access goes through TypedTable, so
 * the row must sit in an AccountNoteAlertLevelDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class AccountNoteAlertLevelDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum {

    protected AccountNoteAlertLevelDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AccountNoteAlertLevelDataTable TypedTable {
      // Throws InvalidCastException for a row in any other table; the rows that
      // AccountNoteAlertLevelDataTable creates satisfy this cast.
      get { return (AccountNoteAlertLevelDataTable) this.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AccountNoteAlertLevelDataTable); }

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return "";}}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false;}}

    public static AccountNoteAlertLevel Critical() {
      // This overload delegates to the one taking a PersistenceManager and passes the default
      // manager.
      return Critical(PersistenceManager.DefaultManager);
    } 
    public static AccountNoteAlertLevel Critical(PersistenceManager pManager) {
                                   // Looks the record up by a fixed key string; GetEntity's result
                                   // is cast, so anything other than an AccountNoteAlertLevel
                                   // throws InvalidCastException.
                                   return  (AccountNoteAlertLevel) pManager.GetEntity( new PrimaryKey(typeof(AccountNoteAlertLevel),   "edd3b631-db6b-4cc8-a042-a01d009a0288", true));
    }

    public static AccountNoteAlertLevel Warning() {
      return Warning(PersistenceManager.DefaultManager);
    } 
    public static AccountNoteAlertLevel Warning(PersistenceManager pManager) {
                                   // Same lookup as Critical with its own fixed key; each call
                                   // goes back to the manager, and nothing is cached here.
                                   return  (AccountNoteAlertLevel) pManager.GetEntity( new PrimaryKey(typeof(AccountNoteAlertLevel),   "7c619cd8-9ad5-4344-b2a2-a01d009a0f09", true));
    }

    public static AccountNoteAlertLevel Information() {
      return Information(PersistenceManager.DefaultManager);
    } 
    public static AccountNoteAlertLevel Information(PersistenceManager pManager) {
                                   return  (AccountNoteAlertLevel) pManager.GetEntity( new PrimaryKey(typeof(AccountNoteAlertLevel),   "929f09c9-2792-4172-91dc-a01d009a18ef", true));
    }


    #region ColumnProperties

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountNoteAlertLevelIDColumn { get { return TypedTable.AccountNoteAlertLevelIDColumn; } }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountNoteAlertLevelID { 
      get {
        System.Guid _T;
        if (GetInterceptor<System.Guid>("AccountNoteAlertLevelID", GetAccountNoteAlertLevelIDImpl, out _T)) return _T;
        return GetAccountNoteAlertLevelIDImpl();
      }
    }

    private System.Guid GetAccountNoteAlertLevelIDImpl() { return (System.Guid)GetColumnValue(AccountNoteAlertLevelIDColumn, typeof(System.Guid), false); }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    /// <summary>
    /// The 15-character limit is only declared as an attribute; the setter below does not check
    /// length itself.
    /// </summary>
    [MaxTextLength(15)]
    [DBDataType(typeof(System.String))]
    public virtual System.String Description { 
      get {
        System.String _T;
        if (GetInterceptor<System.String>("Description", GetDescriptionImpl, out _T)) return _T;
        return GetDescriptionImpl();
      }
      set {
        if (!SetInterceptor<System.String>("Description", value, SetDescriptionImpl))
          SetDescriptionImpl(value);
      }
    }

    private System.String GetDescriptionImpl() { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), false); }
    private void SetDescriptionImpl(System.String value) { SetColumnValue(DescriptionColumn, value); }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DisplayOrderColumn { get { return TypedTable.DisplayOrderColumn; } }

    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 DisplayOrder { 
      get {
        System.Int32 _T;
        if (GetInterceptor<System.Int32>("DisplayOrder", GetDisplayOrderImpl, out _T)) return _T;
        return GetDisplayOrderImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("DisplayOrder", value, SetDisplayOrderImpl))
          SetDisplayOrderImpl(value);
      }
    }

    /// <summary>
    /// Cast straight to Int32, so the stored value must already be an Int32.
    /// </summary>
    private System.Int32 GetDisplayOrderImpl() { return (System.Int32)GetColumnValue(DisplayOrderColumn, typeof(System.Int32), false); }
    private void SetDisplayOrderImpl(System.Int32 value) { SetColumnValue(DisplayOrderColumn, value); }

    /// <summary>
    /// Only the key's descriptor passes true as its second flag; the descriptors for Description
    /// and DisplayOrder pass false.
    /// </summary>
    public static readonly EntityColumn AccountNoteAlertLevelIDEntityColumn = 
        new EntityColumn(typeof(AccountNoteAlertLevel), "AccountNoteAlertLevelID", 
        typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DescriptionEntityColumn = 
        new EntityColumn(typeof(AccountNoteAlertLevel), "Description", 
        typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly EntityColumn DisplayOrderEntityColumn = 
        new EntityColumn(typeof(AccountNoteAlertLevel), "DisplayOrder", 
        typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

    #endregion ColumnProperties
  }
}
