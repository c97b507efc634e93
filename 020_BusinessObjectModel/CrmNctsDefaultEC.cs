/*
 * Typed entity row for the CrmNctsDefault table, holding a key, the owning account's key, a
 * movement-principal flag, a trader identity string and a row version. Every public property
 * follows one pattern: the getter first offers the read to GetInterceptor and returns its value if
 * that call reports true, otherwise it reads the column through a private Impl method, and setters
 * do the same with SetInterceptor. The Account relation reads the parent through
 * EntityRelations.Account_CrmNctsDefault but writes back only the AccountID foreign key, so
 * Account and AccountID are two views of one column. Static EntityColumn descriptors at the end
 * describe the same five columns to the persistence layer.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a row in the data table <c>CrmNctsDefaultDataTable</c>.
  /// </summary>
  [Serializable]
  public abstract class CrmNctsDefaultDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Constructors
    /// <summary>
    /// Rows are only built from a DataRowBuilder handed over by the owning table, and because the
    /// class is abstract only a derived type can be instantiated.
    /// </summary>
    protected CrmNctsDefaultDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion
    #region Auto-Implementation
    #region Properties

    /// <summary>
    ///  Access the typed <see cref="CrmNctsDefaultDataTable"/> table to which this row belongs.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CrmNctsDefaultDataTable TypedTable {
      // Hides the base TypedTable with the concrete table type; the cast throws
      // InvalidCastException if the row belongs to any other table type, and every column property
      // below goes through it.
      get { return ((CrmNctsDefaultDataTable)(this.Table)); }
    }

    /// <summary>
    ///  Return the Type of the data table to which this row belongs.
    /// </summary>
    /// <returns>
    /// The Type.
    /// </returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so callers can find the table type without holding a row.
      return typeof(CrmNctsDefaultDataTable);
    }
    #endregion
    #region SqlWhereClause
    /// <summary>
    /// Gets SQL WHERE clause associated with the entity.
    /// </summary>
    /// <returns>
    /// The SQL WHERE clause.
    /// </returns>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
    // Virtual hook: the base adds no WHERE condition, and a derived entity can override it to
    // supply one.
    get { 
      return ""; 
      }
    }
    #endregion
    #region ForceSqlDistinct
    /// <summary>
    /// Gets a value indicating whether to force the SQL query to specify DISTINCT.
    /// </summary>
    /// <returns>
    /// true if DISTINCT should be specified in the query; otherwise, false.
    /// </returns>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
    // Also a virtual hook; at this level DISTINCT is never forced.
    get { 
      return false; 
      }
    }
    #endregion
    #endregion // End of Auto-Implementation
    #region Relations
    #region Account (One To Many) - Reverse direction

    /// <summary>
    /// Binds the property to the Account_CrmNctsDefault relation queried in the parent direction,
    /// the same relation GetAccountImpl passes to GetParent.
    /// </summary>
    [RelationProperty("Account_CrmNctsDefault", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get {
        Account v;
        // If the interceptor handles the read it supplies v and the direct lookup is skipped.
        if (this.GetInterceptor<Account>("Account", new PropertyGetterCore<Account>(GetAccountImpl), out v)) return v;
        return GetAccountImpl();
      }
      set {
        // A false result means the interceptor did not handle the write, so the value is applied
        // directly.
        if (!this.SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(SetAccountImpl))) {
          SetAccountImpl(value);
        }
      }
    }

    private Account GetAccountImpl() {
      // Resolves the parent Account with the persistence manager's default query strategy.
      return this.GetParent<Account>(EntityRelations.Account_CrmNctsDefault, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAccountImpl(Account value) {
      // Maintain inter-entity relations
      if (value == null) {
        // Assigning null only clears the foreign key column; no Account row is touched.
        this.SetNull(AccountIDColumn);
      } else {
        // Copies the key from the given account's AccountIDColumn into this row's AccountIDColumn,
        // so the relation is stored solely as AccountID.
        this.SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
      }
      // update corresponding property - needed if interceptor cancels update of underlying column
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }
    #endregion
    #endregion // End of Relations

    #region Table Columns
    #region CrmNctsDefaultID

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CrmNctsDefaultIDColumn {
      get { return this.TypedTable.CrmNctsDefaultIDColumn; }
    }

    /// <summary>
    /// Only a getter is exposed, so the key cannot be assigned through this class.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CrmNctsDefaultID {
      get {
        System.Guid v;
        if (this.GetInterceptor<System.Guid>("CrmNctsDefaultID", new PropertyGetterCore<System.Guid>(GetCrmNctsDefaultIDImpl), out v)) return v;
        return GetCrmNctsDefaultIDImpl();
      }
    }

    private System.Guid GetCrmNctsDefaultIDImpl() {
      return ((System.Guid)(this.GetColumnValue(CrmNctsDefaultIDColumn, typeof(System.Guid), false)));
    }

    #endregion
    #region AccountID

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountIDColumn {
      get { return this.TypedTable.AccountIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountID {
      get {
        System.Guid v;
        if (this.GetInterceptor<System.Guid>("AccountID", new PropertyGetterCore<System.Guid>(GetAccountIDImpl), out v)) return v;
        return GetAccountIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("AccountID", value, new PropertySetterCore<System.Guid>(SetAccountIDImpl))) {
          SetAccountIDImpl(value);
        }
      }
    }

    private System.Guid GetAccountIDImpl() {
      return ((System.Guid)(this.GetColumnValue(AccountIDColumn, typeof(System.Guid), false)));
    }

    private void SetAccountIDImpl(System.Guid value) {
      // Writes the same column that SetAccountImpl fills from an Account object.
      this.SetColumnValue(AccountIDColumn, value);
    }

    #endregion
    #region IsMovementPrincipal

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsMovementPrincipalColumn {
      get { return this.TypedTable.IsMovementPrincipalColumn; }
    }

    [DBDataType(typeof(bool))]
    public virtual bool IsMovementPrincipal {
      get {
        bool v;
        if (this.GetInterceptor<bool>("IsMovementPrincipal", new PropertyGetterCore<bool>(GetIsMovementPrincipalImpl), out v)) return v;
        return GetIsMovementPrincipalImpl();
      }
      set {
        if (!this.SetInterceptor<bool>("IsMovementPrincipal", value, new PropertySetterCore<bool>(SetIsMovementPrincipalImpl))) {
          SetIsMovementPrincipalImpl(value);
        }
      }
    }

    private bool GetIsMovementPrincipalImpl() {
      return ((bool)(this.GetColumnValue(IsMovementPrincipalColumn, typeof(bool), false)));
    }

    private void SetIsMovementPrincipalImpl(bool value) {
      this.SetColumnValue(IsMovementPrincipalColumn, value);
    }

    #endregion
    #region NctsDeclarationTraderIdentity

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsDeclarationTraderIdentityColumn {
      get { return this.TypedTable.NctsDeclarationTraderIdentityColumn; }
    }

    /// <summary>
    /// Declares a maximum text length of 17 characters for the trader identity.
    /// </summary>
    [DBDataType(typeof(string))]
    [MaxTextLength(17)]
    public virtual string NctsDeclarationTraderIdentity {
      get {
        string v;
        if (this.GetInterceptor<string>("NctsDeclarationTraderIdentity", new PropertyGetterCore<string>(GetNctsDeclarationTraderIdentityImpl), out v)) return v;
        return GetNctsDeclarationTraderIdentityImpl();
      }
      set {
        if (!this.SetInterceptor<string>("NctsDeclarationTraderIdentity", value, new PropertySetterCore<string>(SetNctsDeclarationTraderIdentityImpl))) {
          SetNctsDeclarationTraderIdentityImpl(value);
        }
      }
    }

    private string GetNctsDeclarationTraderIdentityImpl() {
      // Unlike the Guid, bool and int reads, this one passes true as the third argument, and its
      // EntityColumn is likewise the only one with true as the fourth constructor argument.
      return ((string)(this.GetColumnValue(NctsDeclarationTraderIdentityColumn, typeof(string), true)));
    }

    private void SetNctsDeclarationTraderIdentityImpl(string value) {
      this.SetColumnValue(NctsDeclarationTraderIdentityColumn, value);
    }

    #endregion
    #region RowVersion

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int v;
        if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out v)) return v;
        return GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl))) {
          SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      return ((int)(this.GetColumnValue(RowVersionColumn, typeof(int), false)));
    }

    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(RowVersionColumn, value);
    }

    #endregion
    #endregion // End of Table Columns

    #region EntityColumns
    /// <summary>
    /// The fifth constructor argument is true only for CrmNctsDefaultID, and every descriptor is
    /// typed against CrmNctsDefault with ReadWrite access.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CrmNctsDefaultIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmNctsDefault), "CrmNctsDefaultID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn AccountIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmNctsDefault), "AccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn IsMovementPrincipalEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmNctsDefault), "IsMovementPrincipal", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn NctsDeclarationTraderIdentityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmNctsDefault), "NctsDeclarationTraderIdentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.CrmNctsDefault), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }

}
