/*
 * Exposes one row of the account note alerts view as typed properties over an ADO.NET DataRow, for
 * use by the FensaFen persistence framework. Each value property reads and writes its cell through
 * a DataColumn that it gets from the owning AccountNoteAlertsViewDataTable via TypedTable, so a
 * row works only while it belongs to a table of that type. Every getter and setter first offers
 * the access to GetInterceptor or SetInterceptor. It falls back to its private Impl method when
 * the interceptor does not take the access. The static EntityColumn fields at the end describe the
 * eight columns with their CLR types and flags.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Abstract, with only a protected constructor that takes a DataRowBuilder, so instances exist
  /// only as derived rows built by a table's row factory.
  /// </summary>
  [System.Serializable]
  public abstract class AccountNoteAlertsViewDataRow: CYRETIXBusinessObject, IRdbEntity {
    ///<summary>Supports the persistence framework and is not intended to be used directly from your code.</summary>
    protected AccountNoteAlertsViewDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder) { }

    ///<summary>Supports the persistence framework and is not intended to be used directly from your code.</summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public AccountNoteAlertsViewDataTable TypedTable {
      // The cast throws InvalidCastException when the row's Table is any other DataTable type, and
      // every column property below goes through this cast.
      get { return (AccountNoteAlertsViewDataTable) Table; }
    }

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(AccountNoteAlertsViewDataTable);
    }

    /// <exclude/>
    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual, so a derived row can supply its own clause text, while this base supplies none.
      get { return ""; }
    }
    
    /// <exclude/>
    [FensaFen.Util.BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Virtual, defaulting to false; a derived row can override it to return true.
      get { return false; }
    }

    #region Property ClientNoteID

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn ClientNoteIDColumn {
      // Virtual, so a derived row can point ClientNoteID at another column; GetClientNoteIDImpl
      // and SetClientNoteIDImpl always reach the cell through this property, not through the table
      // directly.
      get { return TypedTable.ClientNoteIDColumn; }
    }

    /// <exclude/>
    [DBDataType(typeof(Guid))]
    public virtual Guid ClientNoteID {
      get {
        Guid tValue;
        // When GetInterceptor returns true, its out value is returned as is; otherwise the column
        // is read directly. The lambda gives the interceptor access to that same default read.
        if (GetInterceptor("ClientNoteID", () => GetClientNoteIDImpl(), out tValue)) return tValue;
        return GetClientNoteIDImpl();
      }
      set {
        // A true result from SetInterceptor means it took over the write, so the direct
        // SetClientNoteIDImpl call is skipped; false writes the value straight into the column.
        if (!SetInterceptor("ClientNoteID", value, v => SetClientNoteIDImpl(v))) SetClientNoteIDImpl(value);
      }
    }

    private Guid GetClientNoteIDImpl() {
      // Unboxes the returned object as Guid, so a stored value of any other type throws
      // InvalidCastException; the last argument is false for every column here except
      // ParentInternalKey.
      return (Guid) this.GetColumnValue(ClientNoteIDColumn, typeof(Guid), false);
    }

    private void SetClientNoteIDImpl(Guid value) {
      // Writes through the framework's SetColumnValue rather than the DataRow indexer, and this
      // property has no length check of its own.
      this.SetColumnValue(ClientNoteIDColumn, value );
    }

    #endregion

    #region Property Name

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn NameColumn {
      // Like the other column accessors, it reaches the column only through TypedTable, so it
      // fails with the same cast exception on a foreign table.
      get { return TypedTable.NameColumn; }
    }
    
    /// <summary>200-character limit</summary>
    [MaxTextLength(200)]
    [DBDataType(typeof(string))]
    public virtual string Name {
      get {
        string tValue;
        // This uses the same interceptor-first read as ClientNoteID, keyed by the property name
        // string "Name", which must match what the interceptor expects.
        if (GetInterceptor("Name", () => GetNameImpl(), out tValue)) return tValue;
        return GetNameImpl();
      }
      set {
        // The 200-character limit is carried only by the MaxTextLength attribute; neither this
        // setter nor SetNameImpl truncates or rejects longer text.
        if (!SetInterceptor("Name", value, v => SetNameImpl(v))) SetNameImpl(value);
      }
    }

    private string GetNameImpl() {
      return (string) this.GetColumnValue(NameColumn, typeof(string), false);
    }

    private void SetNameImpl(string value) {
      this.SetColumnValue(NameColumn, value );
    }

    #endregion

    #region Property ClientNote

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn ClientNoteColumn {
      get { return TypedTable.ClientNoteColumn; }
    }
    
    /// <summary>1000-character limit</summary>
    [MaxTextLength(1000)]
    [DBDataType(typeof(string))]
    public virtual string ClientNote {
      get {
        string tValue;
        // The interceptor key "ClientNote" differs from "ClientNoteID", so the two properties are
        // intercepted separately.
        if (GetInterceptor("ClientNote", () => GetClientNoteImpl(), out tValue)) return tValue;
        return GetClientNoteImpl();
      }
      set {
        if (!SetInterceptor("ClientNote", value, v => SetClientNoteImpl(v))) SetClientNoteImpl(value);
      }
    }

    private string GetClientNoteImpl() {
      return (string) this.GetColumnValue(ClientNoteColumn, typeof(string), false);
    }

    private void SetClientNoteImpl(string value) {
      this.SetColumnValue(ClientNoteColumn, value );
    }

    #endregion

    #region Property AlertType

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn AlertTypeColumn {
      get { return TypedTable.AlertTypeColumn; }
    }
    
    /// <summary>20-character limit</summary>
    [MaxTextLength(20)]
    [DBDataType(typeof(string))]
    public virtual string AlertType {
      get {
        string tValue;
        // This follows the same interceptor-first read as the other properties; no length or value
        // check happens on this path.
        if (GetInterceptor("AlertType", () => GetAlertTypeImpl(), out tValue)) return tValue;
        return GetAlertTypeImpl();
      }
      set {
        if (!SetInterceptor("AlertType", value, v => SetAlertTypeImpl(v))) SetAlertTypeImpl(value);
      }
    }

    private string GetAlertTypeImpl() {
      return (string) this.GetColumnValue(AlertTypeColumn, typeof(string), false);
    }

    private void SetAlertTypeImpl(string value) {
      this.SetColumnValue(AlertTypeColumn, value );
    }

    #endregion

    #region Property InternalKey

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn InternalKeyColumn {
      get { return TypedTable.InternalKeyColumn; }
    }
    
    /// <summary>20-character limit</summary>
    [MaxTextLength(20)]
    [DBDataType(typeof(string))]
    public virtual string InternalKey {
      get {
        string tValue;
        // The key string must stay equal to the property name for an interceptor to match it,
        // because it is passed as a literal, not derived.
        if (GetInterceptor("InternalKey", () => GetInternalKeyImpl(), out tValue)) return tValue;
        return GetInternalKeyImpl();
      }
      set {
        if (!SetInterceptor("InternalKey", value, v => SetInternalKeyImpl(v))) SetInternalKeyImpl(value);
      }
    }

    private string GetInternalKeyImpl() {
      return (string) this.GetColumnValue(InternalKeyColumn, typeof(string), false);
    }

    private void SetInternalKeyImpl(string value) {
      this.SetColumnValue(InternalKeyColumn, value );
    }

    #endregion

    #region Property AccountID

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn AccountIDColumn {
      get { return TypedTable.AccountIDColumn; }
    }

    /// <exclude/>
    [DBDataType(typeof(Guid))]
    public virtual Guid AccountID {
      get {
        Guid tValue;
        if (GetInterceptor("AccountID", () => GetAccountIDImpl(), out tValue)) return tValue;
        // The Guid comes back unboxed from GetAccountIDImpl, so a cell holding another type fails
        // here as well.
        return GetAccountIDImpl();
      }
      set {
        if (!SetInterceptor("AccountID", value, v => SetAccountIDImpl(v))) SetAccountIDImpl(value);
      }
    }

    private Guid GetAccountIDImpl() {
      return (Guid) this.GetColumnValue(AccountIDColumn, typeof(Guid), false);
    }

    private void SetAccountIDImpl(Guid value) {
      this.SetColumnValue(AccountIDColumn, value );
    }

    #endregion

    #region Property ParentInternalKey

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn ParentInternalKeyColumn {
      get { return TypedTable.ParentInternalKeyColumn; }
    }
    
    /// <summary>20-character limit</summary>
    [MaxTextLength(20)]
    [DBDataType(typeof(string))]
    public virtual string ParentInternalKey {
      get {
        string tValue;
        if (GetInterceptor("ParentInternalKey", () => GetParentInternalKeyImpl(), out tValue)) return tValue;
        return GetParentInternalKeyImpl();
      }
      set {
        if (!SetInterceptor("ParentInternalKey", value, v => SetParentInternalKeyImpl(v))) SetParentInternalKeyImpl(value);
      }
    }

    private string GetParentInternalKeyImpl() {
      // This is the only getter passing true as the last GetColumnValue argument, matching
      // ParentInternalKey's EntityColumn, the only one whose fourth argument is true.
      return (string) this.GetColumnValue(ParentInternalKeyColumn, typeof(string), true);
    }

    private void SetParentInternalKeyImpl(string value) {
      // The value is passed through unchanged, so a null string goes to SetColumnValue as null.
      this.SetColumnValue(ParentInternalKeyColumn, value );
    }

    #endregion

    #region Property DisplayOrder

    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsable(false)]
    public virtual DataColumn DisplayOrderColumn {
      get { return TypedTable.DisplayOrderColumn; }
    }

    /// <exclude/>
    [DBDataType(typeof(int))]
    public virtual int DisplayOrder {
      get {
        int tValue;
        if (GetInterceptor("DisplayOrder", () => GetDisplayOrderImpl(), out tValue)) return tValue;
        return GetDisplayOrderImpl();
      }
      set {
        if (!SetInterceptor("DisplayOrder", value, v => SetDisplayOrderImpl(v))) SetDisplayOrderImpl(value);
      }
    }

    private int GetDisplayOrderImpl() {
      // Unboxes the object returned for typeof(int); a boxed value of another numeric type would
      // throw InvalidCastException here.
      return (int) this.GetColumnValue(DisplayOrderColumn, typeof(int), false);
    }

    private void SetDisplayOrderImpl(int value) {
      this.SetColumnValue(DisplayOrderColumn, value );
    }

    #endregion

    /// <exclude/>
    public static readonly EntityColumn ClientNoteIDEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "ClientNoteID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "Name", typeof(System.String), false, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn ClientNoteEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "ClientNote", typeof(System.String), false, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn AlertTypeEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "AlertType", typeof(System.String), false, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn InternalKeyEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "InternalKey", typeof(System.String), false, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "AccountID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn ParentInternalKeyEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "ParentInternalKey", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <exclude/>
    public static readonly EntityColumn DisplayOrderEntityColumn = new EntityColumn(typeof(AccountNoteAlertsView), "DisplayOrder", typeof(System.Int32), false, false, false, default(DataSourceAccessType));

  }
}
