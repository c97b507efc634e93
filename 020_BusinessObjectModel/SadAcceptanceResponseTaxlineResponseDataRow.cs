/*
 * Typed data row that holds its own Guid key plus two nullable Guid foreign-key columns, one
 * toward a SadAcceptanceResponse and one toward a TaxlineResponse. Every property reads and writes
 * through the owning SadAcceptanceResponseTaxlineResponseDataTable, reached via TypedTable, which
 * resolves and caches the DataColumn objects. Each public property first offers the call to an
 * interceptor from the base class and runs its private Impl method only when the interceptor does
 * not handle it. The navigation properties resolve the parent through the persistence manager's
 * default query strategy on read, and on write fill the matching foreign-key column from the
 * parent. The static EntityColumn fields describe the same three columns to the persistence layer.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Runtime.CompilerServices;

  // SadAcceptanceResponseTaxlineResponseDataRow is an abstract base class for SadAcceptanceResponseTaxlineResponse.
  [System.Serializable()]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code.")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification="Generated code.")]
  public abstract class SadAcceptanceResponseTaxlineResponseDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Protected, so rows are built only through derived types; the sealed
    /// SadAcceptanceResponseTaxlineResponse passes the table's DataRowBuilder through to the base
    /// DataRow.
    /// </summary>
    protected SadAcceptanceResponseTaxlineResponseDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #region Properties

    /// <summary>
    /// Hides the base Table with the typed table; the cast holds because
    /// SadAcceptanceResponseTaxlineResponseDataTable.NewRowFromBuilder is what creates these rows.
    /// All column properties below go through it.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadAcceptanceResponseTaxlineResponseDataTable TypedTable {
      get {
        return ((SadAcceptanceResponseTaxlineResponseDataTable)(base.Table));
      }
    }

    /// <summary>
    /// Static, so callers can find the table type for this row without an instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(SadAcceptanceResponseTaxlineResponseDataTable);
    }

    /// <summary>
    /// Virtual with a constant default; the sealed SadAcceptanceResponseTaxlineResponse shown does
    /// not override it, so every row of this type returns the same value.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    /// <summary>
    /// Also virtual with a constant false that the sealed subclass keeps.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    #region SadAcceptanceResponse

    /// <summary>
    /// Parent side of the named relation; each read resolves the parent through GetParent rather
    /// than returning a stored field.
    /// </summary>
    [RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ParentQuery)]
    public virtual SadAcceptanceResponse SadAcceptanceResponse {
      get {
        SadAcceptanceResponse propertyValue;
        // GetInterceptor receives the Impl as a delegate; when it returns true its out value is
        // the result and the Impl is not called here, otherwise the Impl runs directly.
        if (GetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", new PropertyGetterCore<SadAcceptanceResponse>(this.GetSadAcceptanceResponseImpl), out propertyValue)) {
          return propertyValue;
        }
        return GetSadAcceptanceResponseImpl();
      }
      set {
        // SetInterceptor returning true means it took the assignment; on false the Impl writes the
        // column itself.
        if (!this.SetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", value, new PropertySetterCore<SadAcceptanceResponse>(this.SetSadAcceptanceResponseImpl))) {
          SetSadAcceptanceResponseImpl(value);
        }
      }
    }

    /// <summary>
    /// Uses the persistence manager's DefaultQueryStrategy, so how the parent is fetched follows
    /// that manager's setting rather than anything chosen on this row.
    /// </summary>
    private SadAcceptanceResponse GetSadAcceptanceResponseImpl() {
      return this.GetParent<SadAcceptanceResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Assigning null clears the SadAcceptanceResponseID column through SetNull; otherwise
    /// SetColumnValue gets the target column, the parent and the parent's
    /// SadAcceptanceResponseIDColumn.
    /// </summary>
    private void SetSadAcceptanceResponseImpl(SadAcceptanceResponse value) {
      if ((value == null)) {
        SetNull(this.SadAcceptanceResponseIDColumn);
      }
      else {
        SetColumnValue(this.SadAcceptanceResponseIDColumn, value, value.SadAcceptanceResponseIDColumn);
      }
      // Raised in both branches and named after the navigation property, not the ID column; the ID
      // setters below raise no PropertyChanged of their own here.
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadAcceptanceResponse"));
    }

    #endregion

    #region TaxlineResponse

    [RelationProperty("TaxlineResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ParentQuery)]
    public virtual TaxlineResponse TaxlineResponse {
      get {
        TaxlineResponse propertyValue;
        if (GetInterceptor<TaxlineResponse>("TaxlineResponse", new PropertyGetterCore<TaxlineResponse>(this.GetTaxlineResponseImpl), out propertyValue)) {
          return propertyValue;
        }
        return GetTaxlineResponseImpl();
      }
      set {
        if (!this.SetInterceptor<TaxlineResponse>("TaxlineResponse", value, new PropertySetterCore<TaxlineResponse>(this.SetTaxlineResponseImpl))) {
          SetTaxlineResponseImpl(value);
        }
      }
    }

    private TaxlineResponse GetTaxlineResponseImpl() {
      return this.GetParent<TaxlineResponse>(EntityRelations.TaxlineResponse_SadAcceptanceResponseTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Same pattern as SetSadAcceptanceResponseImpl, filling TaxlineResponseID from the parent's
    /// TaxLineResponseIDColumn.
    /// </summary>
    private void SetTaxlineResponseImpl(TaxlineResponse value) {
      if ((value == null)) {
        SetNull(this.TaxlineResponseIDColumn);
      }
      else {
        SetColumnValue(this.TaxlineResponseIDColumn, value, value.TaxLineResponseIDColumn);
      }
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxlineResponse"));
    }

    #endregion

    #region SadAcceptanceResponseTaxlineResponseID

    /// <summary>
    /// Delegates to the table's cached column lookup, so no DataColumn is held per row.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseTaxlineResponseIDColumn {
      get {
        return this.TypedTable.SadAcceptanceResponseTaxlineResponseIDColumn;
      }
    }

    /// <summary>
    /// Read-only at this level: no setter is declared for the key.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid SadAcceptanceResponseTaxlineResponseID {
      get {
        System.Guid propertyValue;
        if (GetInterceptor<System.Guid>("SadAcceptanceResponseTaxlineResponseID", new PropertyGetterCore<System.Guid>(this.GetSadAcceptanceResponseTaxlineResponseIDImpl), out propertyValue)) {
          return propertyValue;
        }
        return GetSadAcceptanceResponseTaxlineResponseIDImpl();
      }
    }

    private System.Guid GetSadAcceptanceResponseTaxlineResponseIDImpl() {
      // Passes false and casts to a non-nullable Guid, so a value must come back; the foreign-key
      // getters below pass true and cast to Guid? instead.
      return (System.Guid)GetColumnValue(this.SadAcceptanceResponseTaxlineResponseIDColumn, typeof(System.Guid), false);
    }

    #endregion

    #region SadAcceptanceResponseID

    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadAcceptanceResponseIDColumn {
      get {
        return this.TypedTable.SadAcceptanceResponseIDColumn;
      }
    }

    /// <summary>
    /// Nullable, matching SetNull in SetSadAcceptanceResponseImpl when the navigation property is
    /// set to null.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> SadAcceptanceResponseID {
      get {
        System.Nullable<System.Guid> propertyValue;
        if (GetInterceptor<System.Nullable<System.Guid>>("SadAcceptanceResponseID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetSadAcceptanceResponseIDImpl), out propertyValue)) {
          return propertyValue;
        }
        return GetSadAcceptanceResponseIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("SadAcceptanceResponseID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetSadAcceptanceResponseIDImpl))) {
          SetSadAcceptanceResponseIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetSadAcceptanceResponseIDImpl() {
      return (System.Nullable<System.Guid>)GetColumnValue(this.SadAcceptanceResponseIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// Writes the same column the SadAcceptanceResponse navigation setter writes, but raises no
    /// PropertyChanged here.
    /// </summary>
    private void SetSadAcceptanceResponseIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value);
    }

    #endregion

    #region TaxlineResponseID

    [FensaFen.Util.BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxlineResponseIDColumn {
      get {
        return this.TypedTable.TaxlineResponseIDColumn;
      }
    }

    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> TaxlineResponseID {
      get {
        System.Nullable<System.Guid> propertyValue;
        if (GetInterceptor<System.Nullable<System.Guid>>("TaxlineResponseID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetTaxlineResponseIDImpl), out propertyValue)) {
          return propertyValue;
        }
        return GetTaxlineResponseIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("TaxlineResponseID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetTaxlineResponseIDImpl))) {
          SetTaxlineResponseIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetTaxlineResponseIDImpl() {
      return (System.Nullable<System.Guid>)GetColumnValue(this.TaxlineResponseIDColumn, typeof(System.Guid), true);
    }

    /// <summary>
    /// Same as SetSadAcceptanceResponseIDImpl, for the column the TaxlineResponse setter writes.
    /// </summary>
    private void SetTaxlineResponseIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(this.TaxlineResponseIDColumn, value);
    }

    #endregion


    #endregion

    #region EntityColumns

    /// <summary>
    /// Static descriptions of the three columns for the persistence layer, each naming the sealed
    /// row type, the column name and Guid as its type; the key column's entry differs from the two
    /// foreign-key entries only in its first two boolean arguments (false, true against true,
    /// false).
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn SadAcceptanceResponseTaxlineResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "SadAcceptanceResponseTaxlineResponseID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn SadAcceptanceResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "SadAcceptanceResponseID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn TaxlineResponseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(SadAcceptanceResponseTaxlineResponse), "TaxlineResponseID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
  }
}
