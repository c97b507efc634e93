using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce{
  ///<summary>
  /// Generated base row for the <see cref="Currency"/> entity.
  ///</summary>
  [Serializable]
  public abstract class CurrencyDataRow : DeclarationBusinessObjectBase, IRdbEntity {

    #region Constructors
    protected CurrencyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion

    #region TypedTable
    /// <summary>
    /// Return the <see cref="CurrencyDataTable"/> containing this row.
    /// </summary>
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public CurrencyDataTable TypedTable {
      get { return (CurrencyDataTable)base.Table; }
    }

    ///<summary>
    /// Return the type of the table for this row.
    ///</summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() { return typeof(CurrencyDataTable); }
    #endregion

    #region SqlWhereClause
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual  string SqlWhereClause { get { return ""; } }
    #endregion

    #region ForceSqlDistinct
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual  bool ForceSqlDistinct { get { return false; } }
    #endregion

    #region Child and parent rows

    #region Currency_Country (Countries)
    ///<summary>
    /// Returns a list of all the <see cref="Country"/>s related to this row through the relation <see cref="EntityRelations.Currency_Country"/>.
    ///</summary>
    [RelationProperty("Currency_Country", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<Country> Countries {
      get {
        ReadOnlyEntityList<Country> result;
        if (this.GetInterceptor<ReadOnlyEntityList<Country>>("Countries", GetCountriesImpl, out result)) return result;
        return GetCountriesImpl();
      }
    }
    private ReadOnlyEntityList<Country> GetCountriesImpl() {
      return this.GetManagedChildren<Country>(EntityRelations.Currency_Country);
    }
    #endregion

    #region Currency_SadAcceptanceResponse (SadAcceptanceResponses)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses", GetSadAcceptanceResponsesImpl, out result)) return result;
        return GetSadAcceptanceResponsesImpl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponsesImpl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_1 (SadAcceptanceResponses_1)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_1"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_1", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_1 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_1", GetSadAcceptanceResponses_1Impl, out result)) return result;
        return GetSadAcceptanceResponses_1Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_1Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_1);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_2 (SadAcceptanceResponses_2)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_2"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_2", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_2 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_2", GetSadAcceptanceResponses_2Impl, out result)) return result;
        return GetSadAcceptanceResponses_2Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_2Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_2);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_3 (SadAcceptanceResponses_3)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_3"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_3", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_3 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_3", GetSadAcceptanceResponses_3Impl, out result)) return result;
        return GetSadAcceptanceResponses_3Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_3Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_3);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_4 (SadAcceptanceResponses_4)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_4"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_4", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_4 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_4", GetSadAcceptanceResponses_4Impl, out result)) return result;
        return GetSadAcceptanceResponses_4Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_4Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_4);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_5 (SadAcceptanceResponses_5)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_5"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_5", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_5 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_5", GetSadAcceptanceResponses_5Impl, out result)) return result;
        return GetSadAcceptanceResponses_5Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_5Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_5);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_6 (SadAcceptanceResponses_6)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_6"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_6", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_6 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_6", GetSadAcceptanceResponses_6Impl, out result)) return result;
        return GetSadAcceptanceResponses_6Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_6Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_6);
    }
    #endregion

    #region Currency_SadAcceptanceResponse_7 (SadAcceptanceResponses_7)
    ///<summary>
    /// Returns a list of all the <see cref="SadAcceptanceResponse"/>s related to this row through the relation <see cref="EntityRelations.Currency_SadAcceptanceResponse_7"/>.
    ///</summary>
    [RelationProperty("Currency_SadAcceptanceResponse_7", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses_7 {
      get {
        ReadOnlyEntityList<SadAcceptanceResponse> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses_7", GetSadAcceptanceResponses_7Impl, out result)) return result;
        return GetSadAcceptanceResponses_7Impl();
      }
    }
    private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponses_7Impl() {
      return this.GetManagedChildren<SadAcceptanceResponse>(EntityRelations.Currency_SadAcceptanceResponse_7);
    }
    #endregion

    #region DeclarationCurrency_SadHeader (SadHeaders)
    ///<summary>
    /// Returns a list of all the <see cref="SadHeader"/>s related to this row through the relation <see cref="EntityRelations.DeclarationCurrency_SadHeader"/>.
    ///</summary>
    [RelationProperty("DeclarationCurrency_SadHeader", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadHeader> SadHeaders {
      get {
        ReadOnlyEntityList<SadHeader> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders", GetSadHeadersImpl, out result)) return result;
        return GetSadHeadersImpl();
      }
    }
    private ReadOnlyEntityList<SadHeader> GetSadHeadersImpl() {
      return this.GetManagedChildren<SadHeader>(EntityRelations.DeclarationCurrency_SadHeader);
    }
    #endregion

    #region InvoiceCurrency_SadHeader (SadHeaders_1)
    ///<summary>
    /// Returns a list of all the <see cref="SadHeader"/>s related to this row through the relation <see cref="EntityRelations.InvoiceCurrency_SadHeader"/>.
    ///</summary>
    [RelationProperty("InvoiceCurrency_SadHeader", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<SadHeader> SadHeaders_1 {
      get {
        ReadOnlyEntityList<SadHeader> result;
        if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders_1", GetSadHeaders_1Impl, out result)) return result;
        return GetSadHeaders_1Impl();
      }
    }
    private ReadOnlyEntityList<SadHeader> GetSadHeaders_1Impl() {
      return this.GetManagedChildren<SadHeader>(EntityRelations.InvoiceCurrency_SadHeader);
    }
    #endregion

    #region DiscountCurrency_ValueBuildup (ValueBuildups)
    ///<summary>
    /// Returns a list of all the <see cref="ValueBuildup"/>s related to this row through the relation <see cref="EntityRelations.DiscountCurrency_ValueBuildup"/>.
    ///</summary>
    [RelationProperty("DiscountCurrency_ValueBuildup", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<ValueBuildup> ValueBuildups {
      get {
        ReadOnlyEntityList<ValueBuildup> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ValueBuildup>>("ValueBuildups", GetValueBuildupsImpl, out result)) return result;
        return GetValueBuildupsImpl();
      }
    }
    private ReadOnlyEntityList<ValueBuildup> GetValueBuildupsImpl() {
      return this.GetManagedChildren<ValueBuildup>(EntityRelations.DiscountCurrency_ValueBuildup);
    }
    #endregion

    #region FreightChargeCurrency_ValueBuildup (ValueBuildups_1)
    ///<summary>
    /// Returns a list of all the <see cref="ValueBuildup"/>s related to this row through the relation <see cref="EntityRelations.FreightChargeCurrency_ValueBuildup"/>.
    ///</summary>
    [RelationProperty("FreightChargeCurrency_ValueBuildup", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<ValueBuildup> ValueBuildups_1 {
      get {
        ReadOnlyEntityList<ValueBuildup> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ValueBuildup>>("ValueBuildups_1", GetValueBuildups_1Impl, out result)) return result;
        return GetValueBuildups_1Impl();
      }
    }
    private ReadOnlyEntityList<ValueBuildup> GetValueBuildups_1Impl() {
      return this.GetManagedChildren<ValueBuildup>(EntityRelations.FreightChargeCurrency_ValueBuildup);
    }
    #endregion

    #region InsuranceCurrency_ValueBuildup (ValueBuildups_2)
    ///<summary>
    /// Returns a list of all the <see cref="ValueBuildup"/>s related to this row through the relation <see cref="EntityRelations.InsuranceCurrency_ValueBuildup"/>.
    ///</summary>
    [RelationProperty("InsuranceCurrency_ValueBuildup", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<ValueBuildup> ValueBuildups_2 {
      get {
        ReadOnlyEntityList<ValueBuildup> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ValueBuildup>>("ValueBuildups_2", GetValueBuildups_2Impl, out result)) return result;
        return GetValueBuildups_2Impl();
      }
    }
    private ReadOnlyEntityList<ValueBuildup> GetValueBuildups_2Impl() {
      return this.GetManagedChildren<ValueBuildup>(EntityRelations.InsuranceCurrency_ValueBuildup);
    }
    #endregion

    #region OtherChargesDeductionsCurrency_ValueBuildup (ValueBuildups_3)
    ///<summary>
    /// Returns a list of all the <see cref="ValueBuildup"/>s related to this row through the relation <see cref="EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup"/>.
    ///</summary>
    [RelationProperty("OtherChargesDeductionsCurrency_ValueBuildup", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<ValueBuildup> ValueBuildups_3 {
      get {
        ReadOnlyEntityList<ValueBuildup> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ValueBuildup>>("ValueBuildups_3", GetValueBuildups_3Impl, out result)) return result;
        return GetValueBuildups_3Impl();
      }
    }
    private ReadOnlyEntityList<ValueBuildup> GetValueBuildups_3Impl() {
      return this.GetManagedChildren<ValueBuildup>(EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup);
    }
    #endregion

    #region VatValueAdjustmentCurrency_ValueBuildup (ValueBuildups_4)
    ///<summary>
    /// Returns a list of all the <see cref="ValueBuildup"/>s related to this row through the relation <see cref="EntityRelations.VatValueAdjustmentCurrency_ValueBuildup"/>.
    ///</summary>
    [RelationProperty("VatValueAdjustmentCurrency_ValueBuildup", QueryDirection.PreferChildResolution)]
    public virtual ReadOnlyEntityList<ValueBuildup> ValueBuildups_4 {
      get {
        ReadOnlyEntityList<ValueBuildup> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ValueBuildup>>("ValueBuildups_4", GetValueBuildups_4Impl, out result)) return result;
        return GetValueBuildups_4Impl();
      }
    }
    private ReadOnlyEntityList<ValueBuildup> GetValueBuildups_4Impl() {
      return this.GetManagedChildren<ValueBuildup>(EntityRelations.VatValueAdjustmentCurrency_ValueBuildup);
    }
    #endregion

    #endregion

    #region Property CurrencyID
    /// <summary>
    /// Gets the DataColumn associated with the CurrencyID property.
    /// </summary>
    /// Maps to database column <i>CurrencyID</i> of type <i>System.Guid</i>. Primary key of this row.
    /// <remarks>Column is read-only in the database!</remarks>
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrencyIDColumn {
      get { return TypedTable.CurrencyIDColumn; }
    }

    ///<summary>
    /// Gets the value of the CurrencyID column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="CurrencyIDColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CurrencyID {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("CurrencyID", GetCurrencyIDImpl, out result)) return result;
        return GetCurrencyIDImpl();
      }
    }
    private System.Guid GetCurrencyIDImpl() { return (System.Guid)GetColumnValue(CurrencyIDColumn, typeof(System.Guid), false); }
    #endregion

    #region Property Name
    /// <summary>
    /// Gets the DataColumn associated with the Name property.
    /// </summary>
    /// Maps to database column <i>Name</i> of type <i>System.String</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the Name column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="NameColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [MaxTextLength(35), DBDataType(typeof(System.String))]
    public virtual System.String Name {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("Name", GetNameImpl, out result)) return result;
        return GetNameImpl();
      }
      set { if(!this.SetInterceptor("Name", value, SetNameImpl)) SetNameImpl(value); }
    }
    private System.String GetNameImpl() { return (System.String)GetColumnValue(NameColumn, typeof(System.String), false); }
    private void SetNameImpl(System.String value) { SetColumnValue(NameColumn, value); }
    #endregion

    #region Property Code
    /// <summary>
    /// Gets the DataColumn associated with the Code property.
    /// </summary>
    /// Maps to database column <i>Code</i> of type <i>System.String</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the Code column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="CodeColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [MaxTextLength(3), DBDataType(typeof(System.String))]
    public virtual System.String Code {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("Code", GetCodeImpl, out result)) return result;
        return GetCodeImpl();
      }
      set { if(!this.SetInterceptor("Code", value, SetCodeImpl)) SetCodeImpl(value); }
    }
    private System.String GetCodeImpl() { return (System.String)GetColumnValue(CodeColumn, typeof(System.String), false); }
    private void SetCodeImpl(System.String value) { SetColumnValue(CodeColumn, value); }
    #endregion

    #region Property Symbol
    /// <summary>
    /// Gets the DataColumn associated with the Symbol property.
    /// </summary>
    /// Maps to database column <i>Symbol</i> of type <i>System.String</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn SymbolColumn {
      get { return TypedTable.SymbolColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the Symbol column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="SymbolColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [MaxTextLength(1), DBDataType(typeof(System.String))]
    public virtual System.String Symbol {
      get {
        System.String result;
        if (this.GetInterceptor<System.String>("Symbol", GetSymbolImpl, out result)) return result;
        return GetSymbolImpl();
      }
      set { if(!this.SetInterceptor("Symbol", value, SetSymbolImpl)) SetSymbolImpl(value); }
    }
    private System.String GetSymbolImpl() { return (System.String)GetColumnValue(SymbolColumn, typeof(System.String), false); }
    private void SetSymbolImpl(System.String value) { SetColumnValue(SymbolColumn, value); }
    #endregion

    #region Property CreatedOn
    /// <summary>
    /// Gets the DataColumn associated with the CreatedOn property.
    /// </summary>
    /// Maps to database column <i>CreatedOn</i> of type <i>System.DateTime</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the CreatedOn column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="CreatedOnColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get {
        System.DateTime result;
        if (this.GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out result)) return result;
        return GetCreatedOnImpl();
      }
      set { if(!this.SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value); }
    }
    private System.DateTime GetCreatedOnImpl() { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
    private void SetCreatedOnImpl(System.DateTime value) { SetColumnValue(CreatedOnColumn, value); }
    #endregion

    #region Property CreatedBy
    /// <summary>
    /// Gets the DataColumn associated with the CreatedBy property.
    /// </summary>
    /// Maps to database column <i>CreatedBy</i> of type <i>System.Guid</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the CreatedBy column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="CreatedByColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out result)) return result;
        return GetCreatedByImpl();
      }
      set { if(!this.SetInterceptor("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value); }
    }
    private System.Guid GetCreatedByImpl() { return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false); }
    private void SetCreatedByImpl(System.Guid value) { SetColumnValue(CreatedByColumn, value); }
    #endregion

    #region Property ModifiedOn
    /// <summary>
    /// Gets the DataColumn associated with the ModifiedOn property.
    /// </summary>
    /// Maps to database column <i>ModifiedOn</i> of type <i>System.DateTime</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the ModifiedOn column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="ModifiedOnColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ModifiedOn {
      get {
        System.Nullable<System.DateTime> result;
        if (this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", GetModifiedOnImpl, out result)) return result;
        return GetModifiedOnImpl();
      }
      set { if(!this.SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value); }
    }
    private System.Nullable<System.DateTime> GetModifiedOnImpl() { return (System.Nullable<System.DateTime>)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true); }
    private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) { SetColumnValue(ModifiedOnColumn, value); }
    #endregion

    #region Property ModifiedBy
    /// <summary>
    /// Gets the DataColumn associated with the ModifiedBy property.
    /// </summary>
    /// Maps to database column <i>ModifiedBy</i> of type <i>System.Guid</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get { return TypedTable.ModifiedByColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the ModifiedBy column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="ModifiedByColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ModifiedBy {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", GetModifiedByImpl, out result)) return result;
        return GetModifiedByImpl();
      }
      set { if(!this.SetInterceptor("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value); }
    }
    private System.Nullable<System.Guid> GetModifiedByImpl() { return (System.Nullable<System.Guid>)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true); }
    private void SetModifiedByImpl(System.Nullable<System.Guid> value) { SetColumnValue(ModifiedByColumn, value); }
    #endregion

    #region Property RowVersion
    /// <summary>
    /// Gets the DataColumn associated with the RowVersion property.
    /// </summary>
    /// Maps to database column <i>RowVersion</i> of type <i>System.Int32</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the RowVersion column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="RowVersionColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get {
        System.Int32 result;
        if (this.GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out result)) return result;
        return GetRowVersionImpl();
      }
      set { if(!this.SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value); }
    }
    private System.Int32 GetRowVersionImpl() { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
    private void SetRowVersionImpl(System.Int32 value) { SetColumnValue(RowVersionColumn, value); }
    #endregion

    #region Property IsActive
    /// <summary>
    /// Gets the DataColumn associated with the IsActive property.
    /// </summary>
    /// Maps to database column <i>IsActive</i> of type <i>System.Boolean</i>.
    [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn {
      get { return TypedTable.IsActiveColumn; }
    }

    ///<summary>
    /// Gets or sets the value of the IsActive column.
    ///</summary>
    /// <returns>
    /// Value of the corresponding column in the database -- see <see cref="IsActiveColumn"/> for column description.
    /// If pending changes have been made to this row's corresponding column in the database, this value can either be the current &#8220;in-process&#8221; value for that column or its original value.
    ///</returns>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get {
        System.Boolean result;
        if (this.GetInterceptor<System.Boolean>("IsActive", GetIsActiveImpl, out result)) return result;
        return GetIsActiveImpl();
      }
      set { if(!this.SetInterceptor("IsActive", value, SetIsActiveImpl)) SetIsActiveImpl(value); }
    }
    private System.Boolean GetIsActiveImpl() { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
    private void SetIsActiveImpl(System.Boolean value) { SetColumnValue(IsActiveColumn, value); }
    #endregion

    #region Static EntityColumns (public properties exposing metadata for columns).

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the CurrencyID property.
    /// </summary>
    public static readonly EntityColumn CurrencyIDEntityColumn = new EntityColumn(typeof(Currency), "CurrencyID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the Name property.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Currency), "Name", typeof(System.String), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the Code property.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Currency), "Code", typeof(System.String), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the Symbol property.
    /// </summary>
    public static readonly EntityColumn SymbolEntityColumn = new EntityColumn(typeof(Currency), "Symbol", typeof(System.String), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the CreatedOn property.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Currency), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the CreatedBy property.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Currency), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the ModifiedOn property.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Currency), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the ModifiedBy property.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Currency), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the RowVersion property.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Currency), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.None);

    /// <summary>
    /// <see cref="EntityColumn"/> metadata for the IsActive property.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Currency), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.None);
    #endregion
  } // End of class CurrencyDataRow
} // End of namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
