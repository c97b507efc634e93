/*
 * Defines the abstract typed row for currency records. Each column of the currency table is
 * exposed as a typed property. Each property reads or writes the underlying DataRow through
 * GetColumnValue and SetColumnValue, after first giving an interceptor the chance to handle the
 * access. Column objects come from the owning CurrencyDataTable through TypedTable, which caches
 * them, so every column property depends on the row belonging to a table of that type. Static
 * EntityColumn fields describe each column to the persistence layer, and two relation properties
 * return the currency's countries and exchange rates as read-only child lists. Of the value
 * properties, only CurrencyID has no setter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents strongly named DataRow class.
  /// </summary>
  [Serializable] public abstract class CurrencyDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected because the class is abstract; rows are built from a DataRowBuilder, and
    /// CurrencyDataTable.NewRowFromBuilder creates Currency instances this way.
    /// </summary>
    protected CurrencyDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Gets the typed table.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public CurrencyDataTable TypedTable {
      get {
        // Casts the owning DataTable, so this throws InvalidCastException if the row's table is
        // not a CurrencyDataTable; every column property below goes through this cast.
        return (CurrencyDataTable)Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static counterpart of TypedTable that names the table type without needing a row instance.
      return typeof(CurrencyDataTable);
    }

    /// <summary>
    /// Gets a partial SQL where clause if one has been defined.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        // Returns an empty verbatim string unless a derived row type overrides the property to add
        // a clause.
        return @"";
      }
    }

    /// <summary>
    /// Gets a value indicating if a 'SELECT DISTINCT' will be generated for this rows type.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        // Stays false unless a derived row type overrides it.
        return false;
      }
    }

    [RelationProperty("Currency_Country", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Country> Countries {
      get {
        ReadOnlyEntityList<Country> result;
        // When the interceptor returns true for "Countries", its out value is returned as is.
        // Otherwise the children are loaded by GetCountriesImpl, which is also handed to the
        // interceptor as the default reader.
        if (this.GetInterceptor<ReadOnlyEntityList<Country>>("Countries", GetCountriesImpl, out result)) {
          return result;
        }
        return GetCountriesImpl();
      }
    }
    private ReadOnlyEntityList<Country> GetCountriesImpl() {
      // Names the same Currency_Country relation as the RelationProperty attribute above, so the
      // attribute and this call refer to one relation.
      return GetManagedChildren<Country>(EntityRelations.Currency_Country);
    }

    [RelationProperty("Currency_ExchangeRate", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExchangeRate> ExchangeRates {
      get {
        ReadOnlyEntityList<ExchangeRate> result;
        // Same interceptor-first pattern as Countries, using the Currency_ExchangeRate relation.
        if (this.GetInterceptor<ReadOnlyEntityList<ExchangeRate>>("ExchangeRates", GetExchangeRatesImpl, out result)) {
          return result;
        }
        return GetExchangeRatesImpl();
      }
    }
    private ReadOnlyEntityList<ExchangeRate> GetExchangeRatesImpl() {
      return GetManagedChildren<ExchangeRate>(EntityRelations.Currency_ExchangeRate);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrencyIDColumn {
      get {
        // Delegates to the table's cached column, so repeated reads do not repeat the name lookup.
        return TypedTable.CurrencyIDColumn;
      }
    }

    /// <summary>
    /// Static descriptor keyed by the Currency type and the column name. Across the descriptors in
    /// this class, the first boolean is true only for ModifiedOn and ModifiedBy, the two nullable
    /// properties, and the second is true only for CurrencyID, the one value property without a
    /// setter.
    /// </summary>
    public static readonly EntityColumn CurrencyIDEntityColumn = new EntityColumn(typeof(Currency), "CurrencyID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CurrencyID {
      get {
        System.Guid result;
        // A true result from the interceptor wins; a false result falls back to reading the column
        // directly.
        if (this.GetInterceptor<System.Guid>("CurrencyID", GetCurrencyIDImpl, out result)) {
          return result;
        }
        return GetCurrencyIDImpl();
      }
    }
    private System.Guid GetCurrencyIDImpl() {
      // The false flag matches the non-nullable Guid. Because the result is cast straight to a
      // value type, a null or non-Guid value from GetColumnValue would throw here rather than
      // yield a default.
      return (System.Guid)GetColumnValue(CurrencyIDColumn, typeof(System.Guid), false);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get {
        return TypedTable.NameColumn;
      }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Currency), "Name", typeof(string), false, false, false, default(DataSourceAccessType));
    /// <summary>
    /// The 35-character limit is declared by attribute only; the setter below passes the value
    /// through unchecked.
    /// </summary>
    [DBDataType(typeof(string)), MaxTextLength(35)]
    public virtual string Name {
      get {
        string result;
        if (this.GetInterceptor<string>("Name", GetNameImpl, out result)) {
          return result;
        }
        return GetNameImpl();
      }
      set {
        // SetInterceptor returning false means it did not handle the write, and only then is the
        // column written directly; a true result skips the direct write.
        if (!this.SetInterceptor<string>("Name", value, SetNameImpl)) {
          SetNameImpl(value);
        }
      }
    }
    private string GetNameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(string), false);
    }
    private void SetNameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get {
        return TypedTable.CodeColumn;
      }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Currency), "Code", typeof(string), false, false, false, default(DataSourceAccessType));
    /// <summary>
    /// Declares a 3-character limit, again not checked in the setter.
    /// </summary>
    [DBDataType(typeof(string)), MaxTextLength(3)]
    public virtual string Code {
      get {
        string result;
        if (this.GetInterceptor<string>("Code", GetCodeImpl, out result)) {
          return result;
        }
        return GetCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("Code", value, SetCodeImpl)) {
          SetCodeImpl(value);
        }
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(string), false);
    }
    private void SetCodeImpl(string value) {
      SetColumnValue(CodeColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SymbolColumn {
      get {
        return TypedTable.SymbolColumn;
      }
    }

    public static readonly EntityColumn SymbolEntityColumn = new EntityColumn(typeof(Currency), "Symbol", typeof(string), false, false, false, default(DataSourceAccessType));
    /// <summary>
    /// Declares a limit of a single character.
    /// </summary>
    [DBDataType(typeof(string)), MaxTextLength(1)]
    public virtual string Symbol {
      get {
        string result;
        if (this.GetInterceptor<string>("Symbol", GetSymbolImpl, out result)) {
          return result;
        }
        return GetSymbolImpl();
      }
      set {
        if (!this.SetInterceptor<string>("Symbol", value, SetSymbolImpl)) {
          SetSymbolImpl(value);
        }
      }
    }
    private string GetSymbolImpl() {
      return (string)GetColumnValue(SymbolColumn, typeof(string), false);
    }
    private void SetSymbolImpl(string value) {
      SetColumnValue(SymbolColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get {
        return TypedTable.CreatedOnColumn;
      }
    }

    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Currency), "CreatedOn", typeof(System.DateTime), false, false, false, default(DataSourceAccessType));
    /// <summary>
    /// CreatedOn and CreatedBy are writable like the other columns; nothing in this class sets them
    /// automatically.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out result)) {
          return result;
        }
        return GetCreatedOnImpl();
      }
      set {
        // Same write path as Name: direct column write only when the interceptor does not handle
        // it.
        if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
          SetCreatedOnImpl(value);
        }
      }
    }
    private System.DateTime GetCreatedOnImpl() {
      return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    }
    private void SetCreatedOnImpl(System.DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get {
        return TypedTable.CreatedByColumn;
      }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Currency), "CreatedBy", typeof(System.Guid), false, false, false, default(DataSourceAccessType));
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out result)) {
          return result;
        }
        return GetCreatedByImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl)) {
          SetCreatedByImpl(value);
        }
      }
    }
    private System.Guid GetCreatedByImpl() {
      return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
    }
    private void SetCreatedByImpl(System.Guid value) {
      SetColumnValue(CreatedByColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get {
        return TypedTable.ModifiedOnColumn;
      }
    }

    /// <summary>
    /// The first boolean is true here, as for ModifiedBy, in line with the nullable property type.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Currency), "ModifiedOn", typeof(System.DateTime), true, false, false, default(DataSourceAccessType));
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? ModifiedOn {
      get {
        System.DateTime? result;
        if (this.GetInterceptor<System.DateTime?>("ModifiedOn", GetModifiedOnImpl, out result)) {
          return result;
        }
        return GetModifiedOnImpl();
      }
      set {
        if (!this.SetInterceptor<System.DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) {
          SetModifiedOnImpl(value);
        }
      }
    }
    private System.DateTime? GetModifiedOnImpl() {
      // The column type is still passed as DateTime with the nullable flag set. Casting the result
      // to DateTime? lets a null come back as a null ModifiedOn, unlike the non-nullable getters
      // above.
      return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
    }
    private void SetModifiedOnImpl(System.DateTime? value) {
      // A null value is passed to SetColumnValue unchanged.
      SetColumnValue(ModifiedOnColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get {
        return TypedTable.ModifiedByColumn;
      }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Currency), "ModifiedBy", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
    [DBDataType(typeof(System.Guid))]
    public virtual Guid? ModifiedBy {
      get {
        System.Guid? result;
        if (this.GetInterceptor<System.Guid?>("ModifiedBy", GetModifiedByImpl, out result)) {
          return result;
        }
        return GetModifiedByImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid?>("ModifiedBy", value, SetModifiedByImpl)) {
          SetModifiedByImpl(value);
        }
      }
    }
    private System.Guid? GetModifiedByImpl() {
      // Same nullable handling as ModifiedOn, with Guid as the column type.
      return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
    }
    private void SetModifiedByImpl(System.Guid? value) {
      SetColumnValue(ModifiedByColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }

    /// <summary>
    /// RowVersion is the column that CurrencyDataTable.CreateTableMappingInfo names as the
    /// concurrency column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Currency), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int result;
        if (this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result)) {
          return result;
        }
        return GetRowVersionImpl();
      }
      set {
        // Unlike CurrencyID, the version has a public setter routed through the interceptor.
        if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
          SetRowVersionImpl(value);
        }
      }
    }
    private int GetRowVersionImpl() {
      return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn {
      get {
        return TypedTable.IsActiveColumn;
      }
    }

    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Currency), "IsActive", typeof(bool), false, false, false, default(DataSourceAccessType));
    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      get {
        bool result;
        if (this.GetInterceptor<bool>("IsActive", GetIsActiveImpl, out result)) {
          return result;
        }
        return GetIsActiveImpl();
      }
      set {
        if (!this.SetInterceptor<bool>("IsActive", value, SetIsActiveImpl)) {
          SetIsActiveImpl(value);
        }
      }
    }
    private bool GetIsActiveImpl() {
      // A null or non-bool value would make this cast throw, as with the other non-nullable
      // getters.
      return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false);
    }
    private void SetIsActiveImpl(bool value) {
      SetColumnValue(IsActiveColumn, value);
    }
  }
}
