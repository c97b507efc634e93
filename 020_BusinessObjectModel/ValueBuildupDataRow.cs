/*
 * Exposes one database row of value-buildup data as a typed business object, giving the monetary
 * components and their currencies, a discount percentage, a loading airport, a one-character
 * freight apportionment code and a row version. Every public property follows one path: the getter
 * first offers the read to GetInterceptor with the property name and a private Impl delegate, and
 * falls back to calling the Impl itself, which reads the column through TypedTable; setters do the
 * same through SetInterceptor and an ImplSetter. Relation properties load the linked SadHeader,
 * Currency or UnLocation through EntityRelations and write that entity's key into this row's
 * foreign-key column. Static EntityColumn fields describe each column against the ValueBuildup
 * type.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// Stores a set of fields used for calculating the value for financial adjustement provisions, import duties etc.
  [Serializable]
  public abstract class ValueBuildupDataRow : CYRETIXBusinessObject, IRdbEntity
  {
    /// <summary>
    /// Hands the row builder straight to the base business-object constructor; it is protected
    /// because the class is abstract, so only derived row types create instances.
    /// </summary>
    protected ValueBuildupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    #region ValueBuildupDataTable

    /// <summary>
    /// Typed view of the owning DataTable, through which every column property below finds its
    /// DataColumn, so all of them depend on this row belonging to a ValueBuildupDataTable.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ValueBuildupDataTable TypedTable
    {
      // A plain C# cast: if the row sits in a table of any other type it throws
      // InvalidCastException, and if Table is null the result is null and the column accessors
      // that dereference it then throw.
      get { return (ValueBuildupDataTable) Table; }
    }

    /// <summary>
    /// Returns the corresponding <see cref="ValueBuildupDataTable"/> type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType()
    {
      // Reports the table type that matches this row class without needing an instance, which is
      // why it is static rather than reading TypedTable.
      return typeof(ValueBuildupDataTable);
    }
    #endregion

    #region SqlWhereClause Property

    /// <summary>
    ///   SQL WHERE clause to augment the primary key-based WHERE clause used during updates.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
      // Virtual extra condition for the key-based update WHERE clause; this base returns an empty
      // string, and a derived row type overrides it to add its own condition.
      get { return ""; }
    }
    #endregion

    #region ForceSqlDistinct Property
    /// <summary>
    ///   Force the use of the select distinct in the SQL regardless of the entity query. One use for this is in a manual relationship query when the results may include rows for the same entities.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
      // Virtual switch that derived row types can override to request SELECT DISTINCT; this base
      // always answers false.
      get { return false; }
    }
    #endregion

    #region Relations and Nested Relations

    #region SadHeader Property


    /// <summary>
    /// Parent link to the SadHeader that owns this row, named by the SadHeader_ValueBuildup
    /// relation and queried in the parent direction, unlike the currency and airport links below,
    /// which use child queries.
    /// </summary>
    [RelationProperty("SadHeader_ValueBuildup", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader
    {
      get
      {
        SadHeader cachedChild;
        // Reads are offered first to GetInterceptor with the property name and the Impl delegate;
        // when it returns true its out value is used as is, and only when it returns false is
        // SadHeaderImpl called here to load the parent.
        if (GetInterceptor<SadHeader>("SadHeader", SadHeaderImpl, out cachedChild))
          return cachedChild;
        return SadHeaderImpl();
      }
      set
      {
        // Assignment goes through SetInterceptor first; the setter delegate is invoked here
        // directly only when the interceptor returns false, so an interceptor that returns true
        // takes over the write.
        if (!SetInterceptor<SadHeader>("SadHeader", value, SadHeaderImplSetter))
          SadHeaderImplSetter(value);
      }
    }

    private SadHeader SadHeaderImpl()
    {
      // Resolves the parent with the persistence manager's default query strategy each time it
      // runs; nothing in this class stores the result, so repeated reads go back through
      // GetParent.
      return GetParent<SadHeader>(EntityRelations.SadHeader_ValueBuildup, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Keeps the link in the foreign key only: a null header clears SadHeaderIDColumn, otherwise
    /// the value of the header's own SadHeaderIDColumn is copied into this row's column of the same
    /// name.
    /// </summary>
    private void SadHeaderImplSetter(SadHeader value)
    {
      if (value == null)
        SetNull(SadHeaderIDColumn);
      else
        SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
      // Raised after the column write so listeners see the new key; it names the relation
      // property, not SadHeaderID, so a binding to SadHeaderID gets no event from this call.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
    }

    #endregion

    #region FreightChargeCurr Property


    /// <summary>
    /// Currency of the freight charge, reached through the ValueBuildup_FreightChargeCurrency
    /// relation with a child query and stored in FreightChargeCurrencyIDColumn.
    /// </summary>
    [RelationProperty("ValueBuildup_FreightChargeCurrency", QueryDirection.ChildQuery)]
    public virtual Currency FreightChargeCurr
    {
      get
      {
        Currency cachedChild;
        // Same read pattern as SadHeader: the interceptor's out value wins when it returns true,
        // otherwise the currency is loaded afresh through FreightChargeCurrencyImpl.
        if (GetInterceptor<Currency>("FreightChargeCurr", FreightChargeCurrImpl, out cachedChild))
          return cachedChild;
        return FreightChargeCurrImpl();
      }
      set
      {
        if (!SetInterceptor<Currency>("FreightChargeCurr", value, FreightChargeCurrImplSetter))
          FreightChargeCurrImplSetter(value);
      }
    }

    private Currency FreightChargeCurrImpl()
    {
      // GetChild looks the Currency up from this row's foreign key using the default query
      // strategy; the result depends on whatever FreightChargeCurrencyID holds at the time of the
      // call.
      return GetChild<Currency>(EntityRelations.ValueBuildup_FreightChargeCurrency, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void FreightChargeCurrImplSetter(Currency value)
    {
      // Null clears the foreign key; a currency copies its CurrencyIDColumn value in. Example:
      // assigning a Currency whose key is G leaves FreightChargeCurrencyID reading G, and a later
      // FreightChargeCurr read resolves G again.
      if (value == null)
        SetNull(FreightChargeCurrencyIDColumn);
      else
        SetColumnValue(FreightChargeCurrencyIDColumn, value, value.CurrencyIDColumn);
      // Notifies under the relation name FreightChargeCurr after the key has changed; the scalar
      // FreightChargeCurrencyID property raises nothing here.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FreightChargeCurr"));
    }

    #endregion

    #region DiscountCurr Property


    /// <summary>
    /// Currency of the discount amount, linked by ValueBuildup_DiscountCurrency and held in
    /// DiscountCurrencyIDColumn; DiscountPercent has no currency.
    /// </summary>
    [RelationProperty("ValueBuildup_DiscountCurrency", QueryDirection.ChildQuery)]
    public virtual Currency DiscountCurr
    {
      get
      {
        Currency cachedChild;
        // Interceptor first, then DiscountCurrImpl, following the same contract as the other
        // relation getters.
        if (GetInterceptor<Currency>("DiscountCurr", DiscountCurrImpl, out cachedChild))
          return cachedChild;
        return DiscountCurrImpl();
      }
      set
      {
        if (!SetInterceptor<Currency>("DiscountCurr", value, DiscountCurrImplSetter))
          DiscountCurrImplSetter(value);
      }
    }

    private Currency DiscountCurrImpl()
    {
      // Loads the discount currency by child query from the current DiscountCurrencyID value.
      return GetChild<Currency>(EntityRelations.ValueBuildup_DiscountCurrency, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void DiscountCurrImplSetter(Currency value)
    {
      // Writes null or the currency's key into DiscountCurrencyIDColumn; the change event follows
      // in either case.
      if (value == null)
        SetNull(DiscountCurrencyIDColumn);
      else
        SetColumnValue(DiscountCurrencyIDColumn, value, value.CurrencyIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiscountCurr"));
    }

    #endregion

    #region InsuranceCurr Property


    /// <summary>
    /// Currency of the insurance amount, linked by ValueBuildup_InsuranceCurrency and stored in
    /// InsuranceCurrencyIDColumn.
    /// </summary>
    [RelationProperty("ValueBuildup_InsuranceCurrency", QueryDirection.ChildQuery)]
    public virtual Currency InsuranceCurr
    {
      get
      {
        Currency cachedChild;
        // An interceptor returning true supplies the currency; otherwise InsuranceCurrImpl queries
        // it.
        if (GetInterceptor<Currency>("InsuranceCurr", InsuranceCurrImpl, out cachedChild))
          return cachedChild;
        return InsuranceCurrImpl();
      }
      set
      {
        if (!SetInterceptor<Currency>("InsuranceCurr", value, InsuranceCurrImplSetter))
          InsuranceCurrImplSetter(value);
      }
    }

    private Currency InsuranceCurrImpl()
    {
      // Child query keyed on InsuranceCurrencyID using the default strategy.
      return GetChild<Currency>(EntityRelations.ValueBuildup_InsuranceCurrency, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void InsuranceCurrImplSetter(Currency value)
    {
      // Null clears InsuranceCurrencyIDColumn, otherwise the currency's CurrencyIDColumn value is
      // copied in before PropertyChanged is raised.
      if (value == null)
        SetNull(InsuranceCurrencyIDColumn);
      else
        SetColumnValue(InsuranceCurrencyIDColumn, value, value.CurrencyIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InsuranceCurr"));
    }

    #endregion

    #region OtherChargesCurr Property


    /// <summary>
    /// Currency for other charges and deductions; the relation is named
    /// ValueBuildup_OtherChargesCurrency and the property OtherChargesCurr, but the column it
    /// writes is OtherChargesDeductionsCurrencyIDColumn, so searches by column name must use the
    /// longer form.
    /// </summary>
    [RelationProperty("ValueBuildup_OtherChargesCurrency", QueryDirection.ChildQuery)]
    public virtual Currency OtherChargesCurr
    {
      get
      {
        Currency cachedChild;
        // Standard interceptor-then-Impl read, keyed by the string OtherChargesCurr, which must
        // match the property name for the interceptor lookup.
        if (GetInterceptor<Currency>("OtherChargesCurr", OtherChargesCurrImpl, out cachedChild))
          return cachedChild;
        return OtherChargesCurrImpl();
      }
      set
      {
        if (!SetInterceptor<Currency>("OtherChargesCurr", value, OtherChargesCurrImplSetter))
          OtherChargesCurrImplSetter(value);
      }
    }

    private Currency OtherChargesCurrImpl()
    {
      // Child query through ValueBuildup_OtherChargesCurrency, driven by the value in
      // OtherChargesDeductionsCurrencyIDColumn.
      return GetChild<Currency>(EntityRelations.ValueBuildup_OtherChargesCurrency, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void OtherChargesCurrImplSetter(Currency value)
    {
      // Both branches target OtherChargesDeductionsCurrencyIDColumn; keeping this column and the
      // relation in step is what makes a later OtherChargesCurr read return the assigned currency.
      if (value == null)
        SetNull(OtherChargesDeductionsCurrencyIDColumn);
      else
        SetColumnValue(OtherChargesDeductionsCurrencyIDColumn, value, value.CurrencyIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OtherChargesCurr"));
    }

    #endregion

    #region VatValueAdjustmentCurr Property


    /// <summary>
    /// Currency of the VAT value adjustment; the relation attribute string and the EntityRelations
    /// member are both spelled ValueBuildup_VatValueAdjustmenCurrency and must stay identical to
    /// each other.
    /// </summary>
    [RelationProperty("ValueBuildup_VatValueAdjustmenCurrency", QueryDirection.ChildQuery)]
    public virtual Currency VatValueAdjustmentCurr
    {
      get
      {
        Currency cachedChild;
        // Interceptor first, then VatValueAdjustmentCurrImpl when the interceptor returns false.
        if (GetInterceptor<Currency>("VatValueAdjustmentCurr", VatValueAdjustmentCurrImpl, out cachedChild))
          return cachedChild;
        return VatValueAdjustmentCurrImpl();
      }
      set
      {
        if (!SetInterceptor<Currency>("VatValueAdjustmentCurr", value, VatValueAdjustmentCurrImplSetter))
          VatValueAdjustmentCurrImplSetter(value);
      }
    }

    private Currency VatValueAdjustmentCurrImpl()
    {
      // Child query keyed on VatValueAdjustmentCurrencyID with the default query strategy.
      return GetChild<Currency>(EntityRelations.ValueBuildup_VatValueAdjustmenCurrency, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void VatValueAdjustmentCurrImplSetter(Currency value)
    {
      // Null clears VatValueAdjustmentCurrencyIDColumn, otherwise the currency's key is copied in;
      // PropertyChanged then names VatValueAdjustmentCurr.
      if (value == null)
        SetNull(VatValueAdjustmentCurrencyIDColumn);
      else
        SetColumnValue(VatValueAdjustmentCurrencyIDColumn, value, value.CurrencyIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VatValueAdjustmentCurr"));
    }

    #endregion

    #region AirportOfLoading Property


    /// <summary>
    /// Loading airport as an UnLocation; the property is called AirportOfLoading but its key lives
    /// in ForeignAirportIDColumn, so it and the ForeignAirportID property read and write the same
    /// column.
    /// </summary>
    [RelationProperty("ValueBuildup_AirportOfLoadingUnLocation", QueryDirection.ChildQuery)]
    public virtual UnLocation AirportOfLoading
    {
      get
      {
        UnLocation cachedChild;
        // Interceptor keyed by AirportOfLoading is tried first; otherwise the location is queried
        // through AirportOfLoadingImpl.
        if (GetInterceptor<UnLocation>("AirportOfLoading", AirportOfLoadingImpl, out cachedChild))
          return cachedChild;
        return AirportOfLoadingImpl();
      }
      set
      {
        if (!SetInterceptor<UnLocation>("AirportOfLoading", value, AirportOfLoadingImplSetter))
          AirportOfLoadingImplSetter(value);
      }
    }

    private UnLocation AirportOfLoadingImpl()
    {
      // Child query through ValueBuildup_AirportOfLoadingUnLocation, driven by the
      // ForeignAirportID value.
      return GetChild<UnLocation>(EntityRelations.ValueBuildup_AirportOfLoadingUnLocation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void AirportOfLoadingImplSetter(UnLocation value)
    {
      // Null clears ForeignAirportIDColumn; otherwise the location's UnLocationIDColumn value is
      // copied in, so setting AirportOfLoading also changes what ForeignAirportID returns.
      if (value == null)
        SetNull(ForeignAirportIDColumn);
      else
        SetColumnValue(ForeignAirportIDColumn, value, value.UnLocationIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AirportOfLoading"));
    }

    #endregion

    #endregion Relations and Nested Relations
    #region DataColumns
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValueBuildupIDColumn
    {
      // Resolved through TypedTable on every access rather than stored, so it always reflects the
      // owning table's column object.
      get { return TypedTable.ValueBuildupIDColumn; }
    }

    /// <summary>
    /// Primary key of the row; only a getter exists, so the key cannot be changed through this
    /// property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ValueBuildupID
    {
      get
      {
        Guid cachedValue;
          // Interceptor first with the name ValueBuildupID, then a direct column read.
          if (GetInterceptor<Guid>("ValueBuildupID", ValueBuildupIDImpl, out cachedValue))
          return cachedValue;
          return ValueBuildupIDImpl();
      }

    }

    private Guid ValueBuildupIDImpl()
    {
      // The third argument is false here and for RowVersion, the two non-nullable properties, and
      // true for every nullable one; the result is cast straight to Guid.
      return (Guid)GetColumnValue(ValueBuildupIDColumn, typeof(Guid), false);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn
    {
      get { return TypedTable.SadHeaderIDColumn; }
    }


    /// <summary>
    /// Raw foreign key to the SadHeader; setting it writes the column directly and bypasses the
    /// SadHeader relation setter together with its PropertyChanged call.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> SadHeaderID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor keyed by SadHeaderID, falling back to the column read.
          if (GetInterceptor<System.Nullable<Guid>>("SadHeaderID", SadHeaderIDImpl, out cachedValue))
          return cachedValue;
          return SadHeaderIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("SadHeaderID", value, SadHeaderIDImplSetter))
          SadHeaderIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> SadHeaderIDImpl()
    {
      // Read as Guid with the flag set to true and cast to a nullable Guid, so the key may be
      // absent.
      return (System.Nullable<Guid>)GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), true);
    }

    private void SadHeaderIDImplSetter(System.Nullable<Guid> value)
    {
      // Writes the nullable value as given; no OnPropertyChanged call appears in this setter,
      // unlike the relation setters.
      SetColumnValue(SadHeaderIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ForeignAirportIDColumn
    {
      get { return TypedTable.ForeignAirportIDColumn; }
    }


    /// <summary>
    /// Raw key behind AirportOfLoading; both properties share ForeignAirportIDColumn, so a change
    /// through either one is visible through the other.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> ForeignAirportID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then ForeignAirportIDImpl.
          if (GetInterceptor<System.Nullable<Guid>>("ForeignAirportID", ForeignAirportIDImpl, out cachedValue))
          return cachedValue;
          return ForeignAirportIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("ForeignAirportID", value, ForeignAirportIDImplSetter))
          ForeignAirportIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> ForeignAirportIDImpl()
    {
      // Nullable Guid read of the shared airport column.
      return (System.Nullable<Guid>)GetColumnValue(ForeignAirportIDColumn, typeof(System.Guid), true);
    }

    private void ForeignAirportIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(ForeignAirportIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirTransportCostsColumn
    {
      get { return TypedTable.AirTransportCostsColumn; }
    }


    /// <summary>
    /// Nullable decimal cost; unlike the freight, discount, insurance, other-charges and VAT
    /// amounts, no currency column in this class accompanies it.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> AirTransportCosts
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then a direct nullable decimal read.
          if (GetInterceptor<System.Nullable<decimal>>("AirTransportCosts", AirTransportCostsImpl, out cachedValue))
          return cachedValue;
          return AirTransportCostsImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("AirTransportCosts", value, AirTransportCostsImplSetter))
          AirTransportCostsImplSetter(value);
      }
    }

    private System.Nullable<decimal> AirTransportCostsImpl()
    {
      // Column read as decimal with the flag true and cast to a nullable decimal.
      return (System.Nullable<decimal>)GetColumnValue(AirTransportCostsColumn, typeof(decimal), true);
    }

    private void AirTransportCostsImplSetter(System.Nullable<decimal> value)
    {
      // Writes the value straight to the column; no change event is raised here.
      SetColumnValue(AirTransportCostsColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightChargeAmountColumn
    {
      get { return TypedTable.FreightChargeAmountColumn; }
    }


    /// <summary>
    /// Freight charge amount, whose currency is held separately in FreightChargeCurrencyID and
    /// reached through FreightChargeCurr.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> FreightChargeAmount
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<decimal>>("FreightChargeAmount", FreightChargeAmountImpl, out cachedValue))
          return cachedValue;
          return FreightChargeAmountImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("FreightChargeAmount", value, FreightChargeAmountImplSetter))
          FreightChargeAmountImplSetter(value);
      }
    }

    private System.Nullable<decimal> FreightChargeAmountImpl()
    {
      // Nullable decimal read of the freight charge amount column.
      return (System.Nullable<decimal>)GetColumnValue(FreightChargeAmountColumn, typeof(decimal), true);
    }

    private void FreightChargeAmountImplSetter(System.Nullable<decimal> value)
    {
      SetColumnValue(FreightChargeAmountColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightChargeCurrencyIDColumn
    {
      get { return TypedTable.FreightChargeCurrencyIDColumn; }
    }


    /// <summary>
    /// Scalar key behind FreightChargeCurr; setting it changes which currency that relation
    /// resolves to on its next read.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> FreightChargeCurrencyID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then FreightChargeCurrencyIDImpl.
          if (GetInterceptor<System.Nullable<Guid>>("FreightChargeCurrencyID", FreightChargeCurrencyIDImpl, out cachedValue))
          return cachedValue;
          return FreightChargeCurrencyIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("FreightChargeCurrencyID", value, FreightChargeCurrencyIDImplSetter))
          FreightChargeCurrencyIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> FreightChargeCurrencyIDImpl()
    {
      // Nullable Guid read from FreightChargeCurrencyIDColumn, the same column the
      // FreightChargeCurr setter writes.
      return (System.Nullable<Guid>)GetColumnValue(FreightChargeCurrencyIDColumn, typeof(System.Guid), true);
    }

    private void FreightChargeCurrencyIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(FreightChargeCurrencyIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DiscountAmountColumn
    {
      get { return TypedTable.DiscountAmountColumn; }
    }


    /// <summary>
    /// Discount as an amount, beside DiscountPercent; each is stored in its own column and this
    /// class computes neither from the other.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> DiscountAmount
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then a nullable decimal read.
          if (GetInterceptor<System.Nullable<decimal>>("DiscountAmount", DiscountAmountImpl, out cachedValue))
          return cachedValue;
          return DiscountAmountImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("DiscountAmount", value, DiscountAmountImplSetter))
          DiscountAmountImplSetter(value);
      }
    }

    private System.Nullable<decimal> DiscountAmountImpl()
    {
      // Nullable decimal read of the discount amount column.
      return (System.Nullable<decimal>)GetColumnValue(DiscountAmountColumn, typeof(decimal), true);
    }

    private void DiscountAmountImplSetter(System.Nullable<decimal> value)
    {
      SetColumnValue(DiscountAmountColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DiscountCurrencyIDColumn
    {
      get { return TypedTable.DiscountCurrencyIDColumn; }
    }


    /// <summary>
    /// Key behind DiscountCurr, sharing DiscountCurrencyIDColumn with that relation.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> DiscountCurrencyID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<Guid>>("DiscountCurrencyID", DiscountCurrencyIDImpl, out cachedValue))
          return cachedValue;
          return DiscountCurrencyIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("DiscountCurrencyID", value, DiscountCurrencyIDImplSetter))
          DiscountCurrencyIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> DiscountCurrencyIDImpl()
    {
      // Nullable Guid read of the discount currency column.
      return (System.Nullable<Guid>)GetColumnValue(DiscountCurrencyIDColumn, typeof(System.Guid), true);
    }

    private void DiscountCurrencyIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(DiscountCurrencyIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DiscountPercentColumn
    {
      get { return TypedTable.DiscountPercentColumn; }
    }


    /// <summary>
    /// Discount percentage, the one floating-point property in this class, held as a nullable
    /// double while all the amounts are nullable decimals.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> DiscountPercent
    {
      get
      {
        System.Nullable<double> cachedValue;
          // Interceptor first, then DiscountPercentImpl.
          if (GetInterceptor<System.Nullable<double>>("DiscountPercent", DiscountPercentImpl, out cachedValue))
          return cachedValue;
          return DiscountPercentImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<double>>("DiscountPercent", value, DiscountPercentImplSetter))
          DiscountPercentImplSetter(value);
      }
    }

    private System.Nullable<double> DiscountPercentImpl()
    {
      // Read as double with the flag true and cast to a nullable double.
      return (System.Nullable<double>)GetColumnValue(DiscountPercentColumn, typeof(double), true);
    }

    private void DiscountPercentImplSetter(System.Nullable<double> value)
    {
      SetColumnValue(DiscountPercentColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsuranceAmountColumn
    {
      get { return TypedTable.InsuranceAmountColumn; }
    }


    /// <summary>
    /// Insurance amount, whose currency lives in InsuranceCurrencyID and is reached through
    /// InsuranceCurr.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> InsuranceAmount
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<decimal>>("InsuranceAmount", InsuranceAmountImpl, out cachedValue))
          return cachedValue;
          return InsuranceAmountImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("InsuranceAmount", value, InsuranceAmountImplSetter))
          InsuranceAmountImplSetter(value);
      }
    }

    private System.Nullable<decimal> InsuranceAmountImpl()
    {
      // Nullable decimal read of the insurance amount column.
      return (System.Nullable<decimal>)GetColumnValue(InsuranceAmountColumn, typeof(decimal), true);
    }

    private void InsuranceAmountImplSetter(System.Nullable<decimal> value)
    {
      SetColumnValue(InsuranceAmountColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InsuranceCurrencyIDColumn
    {
      get { return TypedTable.InsuranceCurrencyIDColumn; }
    }


    /// <summary>
    /// Key behind InsuranceCurr, sharing InsuranceCurrencyIDColumn with that relation.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> InsuranceCurrencyID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then InsuranceCurrencyIDImpl.
          if (GetInterceptor<System.Nullable<Guid>>("InsuranceCurrencyID", InsuranceCurrencyIDImpl, out cachedValue))
          return cachedValue;
          return InsuranceCurrencyIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("InsuranceCurrencyID", value, InsuranceCurrencyIDImplSetter))
          InsuranceCurrencyIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> InsuranceCurrencyIDImpl()
    {
      // Nullable Guid read of the insurance currency column.
      return (System.Nullable<Guid>)GetColumnValue(InsuranceCurrencyIDColumn, typeof(System.Guid), true);
    }

    private void InsuranceCurrencyIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(InsuranceCurrencyIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherChargesDeductionsAmountColumn
    {
      get { return TypedTable.OtherChargesDeductionsAmountColumn; }
    }


    /// <summary>
    /// Amount for other charges and deductions; its currency is in
    /// OtherChargesDeductionsCurrencyID, which the OtherChargesCurr relation also writes.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> OtherChargesDeductionsAmount
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<decimal>>("OtherChargesDeductionsAmount", OtherChargesDeductionsAmountImpl, out cachedValue))
          return cachedValue;
          return OtherChargesDeductionsAmountImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("OtherChargesDeductionsAmount", value, OtherChargesDeductionsAmountImplSetter))
          OtherChargesDeductionsAmountImplSetter(value);
      }
    }

    private System.Nullable<decimal> OtherChargesDeductionsAmountImpl()
    {
      // Nullable decimal read of the other charges and deductions amount column.
      return (System.Nullable<decimal>)GetColumnValue(OtherChargesDeductionsAmountColumn, typeof(decimal), true);
    }

    private void OtherChargesDeductionsAmountImplSetter(System.Nullable<decimal> value)
    {
      SetColumnValue(OtherChargesDeductionsAmountColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OtherChargesDeductionsCurrencyIDColumn
    {
      get { return TypedTable.OtherChargesDeductionsCurrencyIDColumn; }
    }


    /// <summary>
    /// Scalar key shared with the OtherChargesCurr relation through
    /// OtherChargesDeductionsCurrencyIDColumn.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> OtherChargesDeductionsCurrencyID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<Guid>>("OtherChargesDeductionsCurrencyID", OtherChargesDeductionsCurrencyIDImpl, out cachedValue))
          return cachedValue;
          return OtherChargesDeductionsCurrencyIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("OtherChargesDeductionsCurrencyID", value, OtherChargesDeductionsCurrencyIDImplSetter))
          OtherChargesDeductionsCurrencyIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> OtherChargesDeductionsCurrencyIDImpl()
    {
      // Nullable Guid read of the other charges currency column.
      return (System.Nullable<Guid>)GetColumnValue(OtherChargesDeductionsCurrencyIDColumn, typeof(System.Guid), true);
    }

    private void OtherChargesDeductionsCurrencyIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(OtherChargesDeductionsCurrencyIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatValueAdjustmentAmountColumn
    {
      get { return TypedTable.VatValueAdjustmentAmountColumn; }
    }


    /// <summary>
    /// VAT value adjustment amount, paired with VatValueAdjustmentCurrencyID for its currency.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> VatValueAdjustmentAmount
    {
      get
      {
        System.Nullable<decimal> cachedValue;
          // Interceptor first, then VatValueAdjustmentAmountImpl.
          if (GetInterceptor<System.Nullable<decimal>>("VatValueAdjustmentAmount", VatValueAdjustmentAmountImpl, out cachedValue))
          return cachedValue;
          return VatValueAdjustmentAmountImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<decimal>>("VatValueAdjustmentAmount", value, VatValueAdjustmentAmountImplSetter))
          VatValueAdjustmentAmountImplSetter(value);
      }
    }

    private System.Nullable<decimal> VatValueAdjustmentAmountImpl()
    {
      // Nullable decimal read of the VAT adjustment amount column.
      return (System.Nullable<decimal>)GetColumnValue(VatValueAdjustmentAmountColumn, typeof(decimal), true);
    }

    private void VatValueAdjustmentAmountImplSetter(System.Nullable<decimal> value)
    {
      SetColumnValue(VatValueAdjustmentAmountColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VatValueAdjustmentCurrencyIDColumn
    {
      get { return TypedTable.VatValueAdjustmentCurrencyIDColumn; }
    }


    /// <summary>
    /// Key behind VatValueAdjustmentCurr, sharing VatValueAdjustmentCurrencyIDColumn with that
    /// relation.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<Guid> VatValueAdjustmentCurrencyID
    {
      get
      {
        System.Nullable<Guid> cachedValue;
          // Interceptor first, then the column read.
          if (GetInterceptor<System.Nullable<Guid>>("VatValueAdjustmentCurrencyID", VatValueAdjustmentCurrencyIDImpl, out cachedValue))
          return cachedValue;
          return VatValueAdjustmentCurrencyIDImpl();
      }
      set
      {
          if (!SetInterceptor<System.Nullable<Guid>>("VatValueAdjustmentCurrencyID", value, VatValueAdjustmentCurrencyIDImplSetter))
          VatValueAdjustmentCurrencyIDImplSetter(value);
      }
    }

    private System.Nullable<Guid> VatValueAdjustmentCurrencyIDImpl()
    {
      // Nullable Guid read of the VAT adjustment currency column.
      return (System.Nullable<Guid>)GetColumnValue(VatValueAdjustmentCurrencyIDColumn, typeof(System.Guid), true);
    }

    private void VatValueAdjustmentCurrencyIDImplSetter(System.Nullable<Guid> value)
    {
      SetColumnValue(VatValueAdjustmentCurrencyIDColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FreightApportionmentCodeColumn
    {
      get { return TypedTable.FreightApportionmentCodeColumn; }
    }


    /// <summary>
    /// A single-character code, limited by MaxTextLength(1); it is the only reference type among
    /// the column properties, so null needs no Nullable wrapper.
    /// </summary>
    [MaxTextLength(1)]
    [DBDataType(typeof(System.String))]
    public virtual System.String FreightApportionmentCode
    {
      get
      {
        System.String cachedValue;
          // Interceptor first, then FreightApportionmentCodeImpl.
          if (GetInterceptor<System.String>("FreightApportionmentCode", FreightApportionmentCodeImpl, out cachedValue))
          return cachedValue;
          return FreightApportionmentCodeImpl();
      }
      set
      {
          if (!SetInterceptor<System.String>("FreightApportionmentCode", value, FreightApportionmentCodeImplSetter))
          FreightApportionmentCodeImplSetter(value);
      }
    }

    private System.String FreightApportionmentCodeImpl()
    {
      // Column read as String with the flag true, then cast to string.
      return (System.String)GetColumnValue(FreightApportionmentCodeColumn, typeof(System.String), true);
    }

    private void FreightApportionmentCodeImplSetter(System.String value)
    {
      SetColumnValue(FreightApportionmentCodeColumn, value);
    }
    /// <summary>
    /// Reference to the underlying column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn
    {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Non-nullable integer row version; unlike ValueBuildupID it has a public setter that writes
    /// straight to the column.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion
    {
      get
      {
        Int32 cachedValue;
          // Interceptor first, then RowVersionImpl.
          if (GetInterceptor<Int32>("RowVersion", RowVersionImpl, out cachedValue))
          return cachedValue;
          return RowVersionImpl();
      }
      set
      {
          if (!SetInterceptor<Int32>("RowVersion", value, RowVersionImplSetter))
          RowVersionImplSetter(value);
      }
    }

    private Int32 RowVersionImpl()
    {
      // Read with the flag false and cast to a non-nullable Int32, matching ValueBuildupID as the
      // only other column read this way.
      return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void RowVersionImplSetter(Int32 value)
    {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion

    #region EntityColumns
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn ValueBuildupIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "ValueBuildupID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "SadHeaderID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn ForeignAirportIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "ForeignAirportID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn AirTransportCostsEntityColumn = new EntityColumn(typeof(ValueBuildup), "AirTransportCosts", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn FreightChargeAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightChargeAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn FreightChargeCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightChargeCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn DiscountCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn DiscountPercentEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountPercent", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn InsuranceAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "InsuranceAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn InsuranceCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "InsuranceCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn OtherChargesDeductionsAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "OtherChargesDeductionsAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn OtherChargesDeductionsCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "OtherChargesDeductionsCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn VatValueAdjustmentAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "VatValueAdjustmentAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn VatValueAdjustmentCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "VatValueAdjustmentCurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn FreightApportionmentCodeEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightApportionmentCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Static EntityColumn data for the corresponding <see cref="DataColumn"/> and <see cref="ObjectProperty"/>.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ValueBuildup), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion


  }
}
