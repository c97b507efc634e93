/*
 * Defines the abstract typed row for the value-buildup entity. Each public entity property either
 * reads or writes one column of the row's ValueBuildupDataTable, or resolves a parent entity
 * through a named relation. Each relation and value property first offers the call to
 * GetInterceptor or SetInterceptor under the property's own name. It falls back to its private
 * Impl method only when the interceptor does not handle the call. Relation setters write the
 * matching foreign-key column from the parent they are given and then raise PropertyChanged under
 * the relation name, while the plain column setters hand the value straight to SetColumnValue.
 * Static EntityColumn fields at the end describe each column against the ValueBuildup type.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using CYRETIX.Sequoia.DataProviders.Declaration;

    /// <summary>
    /// The class is abstract, so instances come from a derived type. The DataRowBuilder constructor
    /// below follows the System.Data rule that rows are created by their DataTable rather than by
    /// callers. Serializable lets the formatter-based serializers accept instances of derived row
    /// types.
    /// </summary>
    [Serializable()]
	public abstract class ValueBuildupDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		/// <summary>
		/// Casts the untyped base Table to ValueBuildupDataTable. Every Column accessor below goes
		/// through this property, so a row held by a table of another type throws
		/// InvalidCastException on its first column access.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new ValueBuildupDataTable TypedTable { get { return (ValueBuildupDataTable) base.Table; }}
		
		/// <summary>
		/// Static and marked new, so it hides any same-named base member instead of overriding it.
		/// A call made through the base type's name gets that type's result, not
		/// ValueBuildupDataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(ValueBuildupDataTable);
		}


		/// <summary>
		/// Protected and taking a DataRowBuilder, as DataRow subclasses must. The builder comes
		/// from the owning table, which is what links this row to the TypedTable cast above.
		/// </summary>
		protected ValueBuildupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#region SqlWhereClause virtual property
		
		/// <summary>
		/// Virtual hook that returns an empty string in this base class. A derived row type can
		/// override it to supply its own text. It is hidden from binding and from default
		/// IntelliSense.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {return "";}
		}
		#endregion

		#region ForceSqlDistinct virtual property
		
		/// <summary>
		/// Returns false unless a derived type overrides it. Like SqlWhereClause, it is a virtual
		/// default and does not touch any column of the row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {return false;}
		}
		#endregion


		
		#region SadHeader relation
		/// <summary>
		/// Gets the related <c>SadHeader</c> object if it is loaded.
		/// Returns a new, unloaded <c>SadHeader</c> object if none is currently related.
		/// Setting this property will update the <c>SadHeaderIDColumn</c> property.
		/// </summary>
		[RelationProperty("SadHeader_ValueBuildup", QueryDirection.Parent)]
		public virtual SadHeader SadHeader {
			// GetInterceptor receives the property name and a delegate to GetSadHeaderImpl. When
			// it returns true, its out value is the result. Otherwise the getter calls
			// GetSadHeaderImpl itself. The string is the only thing tying the interceptor to this
			// property, so a rename has to change it as well.
			get {
			      SadHeader __value;
			      if (GetInterceptor<SadHeader>("SadHeader", new PropertyGetterCore<SadHeader>(GetSadHeaderImpl), out __value)) {
			          return __value;
			      } else {
			          return GetSadHeaderImpl();
			      }
			}
			// The setter reads the interceptor result the other way round: true from
			// SetInterceptor means the assignment was dealt with, so SetSadHeaderImpl runs here
			// only on false.
			set {
			      if (!SetInterceptor<SadHeader>("SadHeader", value, new PropertySetterCore<SadHeader>(SetSadHeaderImpl))) {
			          SetSadHeaderImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private SadHeader GetSadHeaderImpl() {
			// Resolves the parent through the SadHeader_ValueBuildup relation. It uses whatever
			// PersistenceManager.DefaultQueryStrategy holds at the moment of the read, so changing
			// that default changes how every parent getter in this class queries.
			return GetParent<SadHeader>(EntityRelations.SadHeader_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// A null parent clears SadHeaderIDColumn with SetNull. Otherwise SetColumnValue receives
		/// this row's SadHeaderIDColumn, the parent, and the parent's own SadHeaderIDColumn, which
		/// pairs the foreign key here with the key column over there.
		/// </summary>
		private void SetSadHeaderImpl(SadHeader value) {
			      if (value == null) {
			          SetNull(SadHeaderIDColumn);
			      } else {
			          SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			      }
			      // Raised after both the null and the non-null branch, under the relation name.
			      // The SadHeaderID property further down writes the same column but does not call
			      // OnPropertyChanged itself.
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
		}
		#endregion


		
		#region DiscountCurrency relation
		/// <summary>
		/// Gets the related <c>Currency</c> object if it is loaded.
		/// Returns a new, unloaded <c>Currency</c> object if none is currently related.
		/// Setting this property will update the <c>DiscountCurrencyIDColumn</c> property.
		/// </summary>
		[RelationProperty("DiscountCurrency_ValueBuildup", QueryDirection.Parent)]
		public virtual Currency DiscountCurrency {
			// The same interception sequence as SadHeader, keyed by DiscountCurrency. This is the
			// first of five relations on this row whose parent type is Currency.
			get {
			      Currency __value;
			      if (GetInterceptor<Currency>("DiscountCurrency", new PropertyGetterCore<Currency>(GetDiscountCurrencyImpl), out __value)) {
			          return __value;
			      } else {
			          return GetDiscountCurrencyImpl();
			      }
			}
			set {
			      if (!SetInterceptor<Currency>("DiscountCurrency", value, new PropertySetterCore<Currency>(SetDiscountCurrencyImpl))) {
			          SetDiscountCurrencyImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private Currency GetDiscountCurrencyImpl() {
			// The relation name is the only thing that sets this lookup apart from the other four
			// Currency relations on this row, since the type argument is the same for all of them.
			return GetParent<Currency>(EntityRelations.DiscountCurrency_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// The source and target column names differ here. The parent key is read from
		/// CurrencyIDColumn and written into DiscountCurrencyIDColumn, one of the five columns on
		/// this row that point at Currency.
		/// </summary>
		private void SetDiscountCurrencyImpl(Currency value) {
			      if (value == null) {
			          SetNull(DiscountCurrencyIDColumn);
			      } else {
			          SetColumnValue(DiscountCurrencyIDColumn, value, value.CurrencyIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiscountCurrency"));
		}
		#endregion


		
		#region FreigtChargeCurrency relation
		/// <summary>
		/// Gets the related <c>Currency</c> object if it is loaded.
		/// Returns a new, unloaded <c>Currency</c> object if none is currently related.
		/// Setting this property will update the <c>FreightChargeCurrencyIDColumn</c> property.
		/// </summary>
		[RelationProperty("FreightChargeCurrency_ValueBuildup", QueryDirection.Parent)]
		public virtual Currency FreigtChargeCurrency {
			// The interceptor key and the change notification use the property spelling
			// FreigtChargeCurrency. The relation and the foreign-key column use FreightCharge, so
			// code that hooks this property by name must use the property's spelling.
			get {
			      Currency __value;
			      if (GetInterceptor<Currency>("FreigtChargeCurrency", new PropertyGetterCore<Currency>(GetFreigtChargeCurrencyImpl), out __value)) {
			          return __value;
			      } else {
			          return GetFreigtChargeCurrencyImpl();
			      }
			}
			set {
			      if (!SetInterceptor<Currency>("FreigtChargeCurrency", value, new PropertySetterCore<Currency>(SetFreigtChargeCurrencyImpl))) {
			          SetFreigtChargeCurrencyImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private Currency GetFreigtChargeCurrencyImpl() {
			// Uses FreightChargeCurrency_ValueBuildup, the same relation name given in the
			// RelationProperty attribute on the property.
			return GetParent<Currency>(EntityRelations.FreightChargeCurrency_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Writes FreightChargeCurrencyIDColumn, the same DataColumn the FreightChargeCurrencyID
		/// property reads. Assigning either property therefore changes what the other one returns.
		/// </summary>
		private void SetFreigtChargeCurrencyImpl(Currency value) {
			      if (value == null) {
			          SetNull(FreightChargeCurrencyIDColumn);
			      } else {
			          SetColumnValue(FreightChargeCurrencyIDColumn, value, value.CurrencyIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FreigtChargeCurrency"));
		}
		#endregion


		
		#region InsuranceCurrency relation
		/// <summary>
		/// Gets the related <c>Currency</c> object if it is loaded.
		/// Returns a new, unloaded <c>Currency</c> object if none is currently related.
		/// Setting this property will update the <c>InsuranceCurrencyIDColumn</c> property.
		/// </summary>
		[RelationProperty("InsuranceCurrency_ValueBuildup", QueryDirection.Parent)]
		public virtual Currency InsuranceCurrency {
			// Interception works as for the other relations. The key passed in is
			// InsuranceCurrency, matching the property name exactly.
			get {
			      Currency __value;
			      if (GetInterceptor<Currency>("InsuranceCurrency", new PropertyGetterCore<Currency>(GetInsuranceCurrencyImpl), out __value)) {
			          return __value;
			      } else {
			          return GetInsuranceCurrencyImpl();
			      }
			}
			set {
			      if (!SetInterceptor<Currency>("InsuranceCurrency", value, new PropertySetterCore<Currency>(SetInsuranceCurrencyImpl))) {
			          SetInsuranceCurrencyImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private Currency GetInsuranceCurrencyImpl() {
			// Looked up through InsuranceCurrency_ValueBuildup. As with every parent getter here,
			// the query strategy is taken from the persistence manager rather than chosen per
			// call.
			return GetParent<Currency>(EntityRelations.InsuranceCurrency_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// A null argument clears InsuranceCurrencyIDColumn rather than throwing. PropertyChanged
		/// is raised for InsuranceCurrency, not for InsuranceCurrencyID.
		/// </summary>
		private void SetInsuranceCurrencyImpl(Currency value) {
			      if (value == null) {
			          SetNull(InsuranceCurrencyIDColumn);
			      } else {
			          SetColumnValue(InsuranceCurrencyIDColumn, value, value.CurrencyIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InsuranceCurrency"));
		}
		#endregion


		
		#region OtherChragesDeductionsCurrency relation
		/// <summary>
		/// Gets the related <c>Currency</c> object if it is loaded.
		/// Returns a new, unloaded <c>Currency</c> object if none is currently related.
		/// Setting this property will update the <c>OtherChargesDeductionsCurrencyIDColumn</c> property.
		/// </summary>
		[RelationProperty("OtherChargesDeductionsCurrency_ValueBuildup", QueryDirection.Parent)]
		public virtual Currency OtherChragesDeductionsCurrency {
			// As with FreigtChargeCurrency, the string key follows the property spelling
			// OtherChragesDeductionsCurrency. It differs from the OtherChargesDeductions spelling
			// used by the relation and the column.
			get {
			      Currency __value;
			      if (GetInterceptor<Currency>("OtherChragesDeductionsCurrency", new PropertyGetterCore<Currency>(GetOtherChragesDeductionsCurrencyImpl), out __value)) {
			          return __value;
			      } else {
			          return GetOtherChragesDeductionsCurrencyImpl();
			      }
			}
			set {
			      if (!SetInterceptor<Currency>("OtherChragesDeductionsCurrency", value, new PropertySetterCore<Currency>(SetOtherChragesDeductionsCurrencyImpl))) {
			          SetOtherChragesDeductionsCurrencyImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private Currency GetOtherChragesDeductionsCurrencyImpl() {
			// The relation name uses the OtherChargesDeductions spelling from the attribute, not
			// the property's.
			return GetParent<Currency>(EntityRelations.OtherChargesDeductionsCurrency_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// The target is OtherChargesDeductionsCurrencyIDColumn. The notification name is the
		/// property spelling, OtherChragesDeductionsCurrency.
		/// </summary>
		private void SetOtherChragesDeductionsCurrencyImpl(Currency value) {
			      if (value == null) {
			          SetNull(OtherChargesDeductionsCurrencyIDColumn);
			      } else {
			          SetColumnValue(OtherChargesDeductionsCurrencyIDColumn, value, value.CurrencyIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OtherChragesDeductionsCurrency"));
		}
		#endregion


		
		#region VatValueAdjustmentCurrency relation
		/// <summary>
		/// Gets the related <c>Currency</c> object if it is loaded.
		/// Returns a new, unloaded <c>Currency</c> object if none is currently related.
		/// Setting this property will update the <c>VatValueAdjustmentCurrencyIDColumn</c> property.
		/// </summary>
		[RelationProperty("VatValueAdjustmentCurrency_ValueBuildup", QueryDirection.Parent)]
		public virtual Currency VatValueAdjustmentCurrency {
			// The last of the Currency relations. The getter has the same shape, keyed by
			// VatValueAdjustmentCurrency.
			get {
			      Currency __value;
			      if (GetInterceptor<Currency>("VatValueAdjustmentCurrency", new PropertyGetterCore<Currency>(GetVatValueAdjustmentCurrencyImpl), out __value)) {
			          return __value;
			      } else {
			          return GetVatValueAdjustmentCurrencyImpl();
			      }
			}
			set {
			      if (!SetInterceptor<Currency>("VatValueAdjustmentCurrency", value, new PropertySetterCore<Currency>(SetVatValueAdjustmentCurrencyImpl))) {
			          SetVatValueAdjustmentCurrencyImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private Currency GetVatValueAdjustmentCurrencyImpl() {
			return GetParent<Currency>(EntityRelations.VatValueAdjustmentCurrency_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// The same null-or-copy step for VatValueAdjustmentCurrencyIDColumn, again reading the key
		/// from the parent's CurrencyIDColumn.
		/// </summary>
		private void SetVatValueAdjustmentCurrencyImpl(Currency value) {
			      if (value == null) {
			          SetNull(VatValueAdjustmentCurrencyIDColumn);
			      } else {
			          SetColumnValue(VatValueAdjustmentCurrencyIDColumn, value, value.CurrencyIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VatValueAdjustmentCurrency"));
		}
		#endregion


		
		#region UnLocation relation
		/// <summary>
		/// Gets the related <c>UnLocation</c> object if it is loaded.
		/// Returns a new, unloaded <c>UnLocation</c> object if none is currently related.
		/// Setting this property will update the <c>ForeignAirportIDColumn</c> property.
		/// </summary>
		[RelationProperty("UnLocation_ValueBuildup", QueryDirection.Parent)]
		public virtual UnLocation UnLocation {
			// The relation is named after its parent type, UnLocation. Its foreign key on this row
			// is ForeignAirportIDColumn, and there is no UnLocationID column in this class.
			get {
			      UnLocation __value;
			      if (GetInterceptor<UnLocation>("UnLocation", new PropertyGetterCore<UnLocation>(GetUnLocationImpl), out __value)) {
			          return __value;
			      } else {
			          return GetUnLocationImpl();
			      }
			}
			set {
			      if (!SetInterceptor<UnLocation>("UnLocation", value, new PropertySetterCore<UnLocation>(SetUnLocationImpl))) {
			          SetUnLocationImpl(value);
			      }
			}
		}
		
		// property implementation methods
		private UnLocation GetUnLocationImpl() {
			// Resolved through UnLocation_ValueBuildup with the manager's default query strategy.
			return GetParent<UnLocation>(EntityRelations.UnLocation_ValueBuildup, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Assigning an UnLocation writes its UnLocationIDColumn into ForeignAirportIDColumn, so
		/// ForeignAirportID reflects the change. Null clears that column.
		/// </summary>
		private void SetUnLocationImpl(UnLocation value) {
			      if (value == null) {
			          SetNull(ForeignAirportIDColumn);
			      } else {
			          SetColumnValue(ForeignAirportIDColumn, value, value.UnLocationIDColumn);
			      }
			      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UnLocation"));
		}
		#endregion


		#region ValueBuildupIDColumn property		
		/// <summary>
		/// Column accessors like this one return the DataColumn from TypedTable. They are shared by
		/// every row of the table and depend on the cast in TypedTable succeeding.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ValueBuildupIDColumn { get { return TypedTable.ValueBuildupIDColumn; } }
		
		/// <summary>
		/// Read-only, with no setter and no SetColumnValue path, so this key cannot be assigned
		/// through this property. Its EntityColumn entry below is the only one whose fifth
		/// constructor argument is true.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ValueBuildupID {
      		get {
      		       Guid __value;
      		       if (GetInterceptor<Guid>("ValueBuildupID", new PropertyGetterCore<Guid>(GetValueBuildupIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetValueBuildupIDImpl();
      		       }
          	}
		}
		// property implementation methods
		
		private Guid GetValueBuildupIDImpl() {
			// Passes false as the nullable flag and casts to non-nullable Guid. If GetColumnValue
			// returned null, this unboxing cast would throw NullReferenceException.
			return (Guid) GetColumnValue(ValueBuildupIDColumn, typeof(Guid), false);
		}
		
		#endregion


		#region SadHeaderIDColumn property		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }
		
		/// <summary>
		/// Nullable property over the same SadHeaderIDColumn that the SadHeader relation setter
		/// writes. Setting it here bypasses that setter, so nothing in this class raises
		/// PropertyChanged for SadHeader in that case.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? SadHeaderID {
      		// Same interceptor-first read as the relation getters, keyed by SadHeaderID.
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("SadHeaderID", new PropertyGetterCore<Guid?>(GetSadHeaderIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetSadHeaderIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("SadHeaderID", value, new PropertySetterCore<Guid?>(SetSadHeaderIDImpl))) {
          			SetSadHeaderIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetSadHeaderIDImpl() {
			// Passes true and casts to Guid?. The nullable cast accepts either a boxed Guid or a
			// null reference, and a null reference gives a result whose HasValue is false.
			return (Guid?) GetColumnValue(SadHeaderIDColumn, typeof(Guid), true);
		}
		
		/// <summary>
		/// Stores the raw key directly. Nothing in this class checks that a SadHeader with this ID
		/// exists, so the relation getter may then resolve no loaded parent.
		/// </summary>
		private void SetSadHeaderIDImpl(Guid? value) {
			SetColumnValue(SadHeaderIDColumn, value);
		}
		#endregion


		#region ForeignAirportIDColumn property		
		/// <summary>
		/// This column is shared with the UnLocation relation, which fills it from
		/// UnLocation.UnLocationIDColumn.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ForeignAirportIDColumn { get { return TypedTable.ForeignAirportIDColumn; } }
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? ForeignAirportID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("ForeignAirportID", new PropertyGetterCore<Guid?>(GetForeignAirportIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetForeignAirportIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("ForeignAirportID", value, new PropertySetterCore<Guid?>(SetForeignAirportIDImpl))) {
          			SetForeignAirportIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetForeignAirportIDImpl() {
			return (Guid?) GetColumnValue(ForeignAirportIDColumn, typeof(Guid), true);
		}
		
		/// <summary>
		/// A null value goes to SetColumnValue unchanged. The UnLocation relation setter instead
		/// routes null through SetNull.
		/// </summary>
		private void SetForeignAirportIDImpl(Guid? value) {
			SetColumnValue(ForeignAirportIDColumn, value);
		}
		#endregion


		#region FreightChargeCurrencyIDColumn property		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn FreightChargeCurrencyIDColumn { get { return TypedTable.FreightChargeCurrencyIDColumn; } }
		
		/// <summary>
		/// The FreigtChargeCurrency relation setter fills this same column from
		/// Currency.CurrencyIDColumn.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? FreightChargeCurrencyID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("FreightChargeCurrencyID", new PropertyGetterCore<Guid?>(GetFreightChargeCurrencyIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetFreightChargeCurrencyIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("FreightChargeCurrencyID", value, new PropertySetterCore<Guid?>(SetFreightChargeCurrencyIDImpl))) {
          			SetFreightChargeCurrencyIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetFreightChargeCurrencyIDImpl() {
			return (Guid?) GetColumnValue(FreightChargeCurrencyIDColumn, typeof(Guid), true);
		}
		
		private void SetFreightChargeCurrencyIDImpl(Guid? value) {
			SetColumnValue(FreightChargeCurrencyIDColumn, value);
		}
		#endregion


		#region DiscountCurrencyIDColumn property		
		/// <summary>
		/// The DiscountCurrency relation setter also writes this column. The amount and percent it
		/// may apply to sit in separate columns further down.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DiscountCurrencyIDColumn { get { return TypedTable.DiscountCurrencyIDColumn; } }
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? DiscountCurrencyID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("DiscountCurrencyID", new PropertyGetterCore<Guid?>(GetDiscountCurrencyIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetDiscountCurrencyIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("DiscountCurrencyID", value, new PropertySetterCore<Guid?>(SetDiscountCurrencyIDImpl))) {
          			SetDiscountCurrencyIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetDiscountCurrencyIDImpl() {
			return (Guid?) GetColumnValue(DiscountCurrencyIDColumn, typeof(Guid), true);
		}
		
		private void SetDiscountCurrencyIDImpl(Guid? value) {
			SetColumnValue(DiscountCurrencyIDColumn, value);
		}
		#endregion


		#region InsuranceCurrencyIDColumn property		
		/// <summary>
		/// The InsuranceCurrency relation setter also writes this column. InsuranceAmount is stored
		/// separately and is not tied to it here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn InsuranceCurrencyIDColumn { get { return TypedTable.InsuranceCurrencyIDColumn; } }
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? InsuranceCurrencyID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("InsuranceCurrencyID", new PropertyGetterCore<Guid?>(GetInsuranceCurrencyIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetInsuranceCurrencyIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("InsuranceCurrencyID", value, new PropertySetterCore<Guid?>(SetInsuranceCurrencyIDImpl))) {
          			SetInsuranceCurrencyIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetInsuranceCurrencyIDImpl() {
			return (Guid?) GetColumnValue(InsuranceCurrencyIDColumn, typeof(Guid), true);
		}
		
		private void SetInsuranceCurrencyIDImpl(Guid? value) {
			SetColumnValue(InsuranceCurrencyIDColumn, value);
		}
		#endregion


		#region OtherChargesDeductionsCurrencyIDColumn property		
		/// <summary>
		/// The OtherChragesDeductionsCurrency relation setter also writes this column, although the
		/// two names are spelled differently.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn OtherChargesDeductionsCurrencyIDColumn { get { return TypedTable.OtherChargesDeductionsCurrencyIDColumn; } }
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? OtherChargesDeductionsCurrencyID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("OtherChargesDeductionsCurrencyID", new PropertyGetterCore<Guid?>(GetOtherChargesDeductionsCurrencyIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetOtherChargesDeductionsCurrencyIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("OtherChargesDeductionsCurrencyID", value, new PropertySetterCore<Guid?>(SetOtherChargesDeductionsCurrencyIDImpl))) {
          			SetOtherChargesDeductionsCurrencyIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetOtherChargesDeductionsCurrencyIDImpl() {
			return (Guid?) GetColumnValue(OtherChargesDeductionsCurrencyIDColumn, typeof(Guid), true);
		}
		
		private void SetOtherChargesDeductionsCurrencyIDImpl(Guid? value) {
			SetColumnValue(OtherChargesDeductionsCurrencyIDColumn, value);
		}
		#endregion


		#region VatValueAdjustmentCurrencyIDColumn property		
		/// <summary>
		/// The VatValueAdjustmentCurrency relation setter also writes this column. It sits next to
		/// VatValueAdjustmentAmount, and neither one is derived from the other.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn VatValueAdjustmentCurrencyIDColumn { get { return TypedTable.VatValueAdjustmentCurrencyIDColumn; } }
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? VatValueAdjustmentCurrencyID {
      		get {
      		       Guid? __value;
      		       if (GetInterceptor<Guid?>("VatValueAdjustmentCurrencyID", new PropertyGetterCore<Guid?>(GetVatValueAdjustmentCurrencyIDImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetVatValueAdjustmentCurrencyIDImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Guid?>("VatValueAdjustmentCurrencyID", value, new PropertySetterCore<Guid?>(SetVatValueAdjustmentCurrencyIDImpl))) {
          			SetVatValueAdjustmentCurrencyIDImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Guid? GetVatValueAdjustmentCurrencyIDImpl() {
			return (Guid?) GetColumnValue(VatValueAdjustmentCurrencyIDColumn, typeof(Guid), true);
		}
		
		private void SetVatValueAdjustmentCurrencyIDImpl(Guid? value) {
			SetColumnValue(VatValueAdjustmentCurrencyIDColumn, value);
		}
		#endregion


		#region AirTransportCostsColumn property		
		/// <summary>
		/// Amount columns are decimal? and are read with true as the nullable flag, so a null
		/// result stays null instead of becoming zero. No currency column on this row carries the
		/// AirTransportCosts name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AirTransportCostsColumn { get { return TypedTable.AirTransportCostsColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? AirTransportCosts {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("AirTransportCosts", new PropertyGetterCore<decimal?>(GetAirTransportCostsImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetAirTransportCostsImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("AirTransportCosts", value, new PropertySetterCore<decimal?>(SetAirTransportCostsImpl))) {
          			SetAirTransportCostsImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetAirTransportCostsImpl() {
			return (decimal?) GetColumnValue(AirTransportCostsColumn, typeof(decimal), true);
		}
		
		/// <summary>
		/// The value is stored as given. This class does no rounding and no sign check, so a
		/// negative amount or an amount of any scale passes straight to the column.
		/// </summary>
		private void SetAirTransportCostsImpl(decimal? value) {
			SetColumnValue(AirTransportCostsColumn, value);
		}
		#endregion


		#region FreightChargeAmountColumn property		
		/// <summary>
		/// Pairs by name with FreightChargeCurrencyID, but they are separate columns and setting
		/// one leaves the other alone.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn FreightChargeAmountColumn { get { return TypedTable.FreightChargeAmountColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? FreightChargeAmount {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("FreightChargeAmount", new PropertyGetterCore<decimal?>(GetFreightChargeAmountImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetFreightChargeAmountImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("FreightChargeAmount", value, new PropertySetterCore<decimal?>(SetFreightChargeAmountImpl))) {
          			SetFreightChargeAmountImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetFreightChargeAmountImpl() {
			return (decimal?) GetColumnValue(FreightChargeAmountColumn, typeof(decimal), true);
		}
		
		private void SetFreightChargeAmountImpl(decimal? value) {
			SetColumnValue(FreightChargeAmountColumn, value);
		}
		#endregion


		#region DiscountAmountColumn property		
		/// <summary>
		/// Held alongside DiscountPercent. This class computes neither from the other, so both can
		/// be set independently and can disagree, for example an amount of 10 with a percent of 50.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DiscountAmountColumn { get { return TypedTable.DiscountAmountColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? DiscountAmount {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("DiscountAmount", new PropertyGetterCore<decimal?>(GetDiscountAmountImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetDiscountAmountImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("DiscountAmount", value, new PropertySetterCore<decimal?>(SetDiscountAmountImpl))) {
          			SetDiscountAmountImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetDiscountAmountImpl() {
			return (decimal?) GetColumnValue(DiscountAmountColumn, typeof(decimal), true);
		}
		
		private void SetDiscountAmountImpl(decimal? value) {
			SetColumnValue(DiscountAmountColumn, value);
		}
		#endregion


		#region DiscountPercentColumn property		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DiscountPercentColumn { get { return TypedTable.DiscountPercentColumn; } }
		
		/// <summary>
		/// The only value column typed double rather than decimal, in both the property and
		/// DiscountPercentEntityColumn. A value like 2.5 is exact in binary, but 0.1 is only
		/// approximated.
		/// </summary>
		[DBDataType(typeof(double))]
		public virtual double? DiscountPercent {
      		get {
      		       double? __value;
      		       if (GetInterceptor<double?>("DiscountPercent", new PropertyGetterCore<double?>(GetDiscountPercentImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetDiscountPercentImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<double?>("DiscountPercent", value, new PropertySetterCore<double?>(SetDiscountPercentImpl))) {
          			SetDiscountPercentImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private double? GetDiscountPercentImpl() {
			// The cast target double? matches the typeof(double) passed in. Changing the column
			// type means changing both, as well as the EntityColumn entry.
			return (double?) GetColumnValue(DiscountPercentColumn, typeof(double), true);
		}
		
		private void SetDiscountPercentImpl(double? value) {
			SetColumnValue(DiscountPercentColumn, value);
		}
		#endregion


		#region InsuranceAmountColumn property		
		/// <summary>
		/// Same nullable decimal handling as the other amounts. It is not linked in this class to
		/// InsuranceCurrencyID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn InsuranceAmountColumn { get { return TypedTable.InsuranceAmountColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? InsuranceAmount {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("InsuranceAmount", new PropertyGetterCore<decimal?>(GetInsuranceAmountImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetInsuranceAmountImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("InsuranceAmount", value, new PropertySetterCore<decimal?>(SetInsuranceAmountImpl))) {
          			SetInsuranceAmountImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetInsuranceAmountImpl() {
			return (decimal?) GetColumnValue(InsuranceAmountColumn, typeof(decimal), true);
		}
		
		private void SetInsuranceAmountImpl(decimal? value) {
			SetColumnValue(InsuranceAmountColumn, value);
		}
		#endregion


		#region OtherChargesDeductionsAmountColumn property		
		/// <summary>
		/// Stored as a single nullable decimal. Whether a value counts as a charge or a deduction
		/// is not decided anywhere in this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn OtherChargesDeductionsAmountColumn { get { return TypedTable.OtherChargesDeductionsAmountColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? OtherChargesDeductionsAmount {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("OtherChargesDeductionsAmount", new PropertyGetterCore<decimal?>(GetOtherChargesDeductionsAmountImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetOtherChargesDeductionsAmountImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("OtherChargesDeductionsAmount", value, new PropertySetterCore<decimal?>(SetOtherChargesDeductionsAmountImpl))) {
          			SetOtherChargesDeductionsAmountImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetOtherChargesDeductionsAmountImpl() {
			return (decimal?) GetColumnValue(OtherChargesDeductionsAmountColumn, typeof(decimal), true);
		}
		
		private void SetOtherChargesDeductionsAmountImpl(decimal? value) {
			SetColumnValue(OtherChargesDeductionsAmountColumn, value);
		}
		#endregion


		#region VatValueAdjustmentAmountColumn property		
		/// <summary>
		/// Nullable decimal, the last of the amount columns, read and written like the others.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn VatValueAdjustmentAmountColumn { get { return TypedTable.VatValueAdjustmentAmountColumn; } }
		
		[DBDataType(typeof(decimal))]
		public virtual decimal? VatValueAdjustmentAmount {
      		get {
      		       decimal? __value;
      		       if (GetInterceptor<decimal?>("VatValueAdjustmentAmount", new PropertyGetterCore<decimal?>(GetVatValueAdjustmentAmountImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetVatValueAdjustmentAmountImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<decimal?>("VatValueAdjustmentAmount", value, new PropertySetterCore<decimal?>(SetVatValueAdjustmentAmountImpl))) {
          			SetVatValueAdjustmentAmountImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private decimal? GetVatValueAdjustmentAmountImpl() {
			return (decimal?) GetColumnValue(VatValueAdjustmentAmountColumn, typeof(decimal), true);
		}
		
		private void SetVatValueAdjustmentAmountImpl(decimal? value) {
			SetColumnValue(VatValueAdjustmentAmountColumn, value);
		}
		#endregion


		#region FreightApportionmentCodeColumn property		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn FreightApportionmentCodeColumn { get { return TypedTable.FreightApportionmentCodeColumn; } }
		
		/// <summary>
		/// MaxTextLength(1) declares a one-character limit. The setter below passes the string
		/// straight to SetColumnValue without checking its length.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
		public virtual string FreightApportionmentCode {
      		get {
      		       string __value;
      		       if (GetInterceptor<string>("FreightApportionmentCode", new PropertyGetterCore<string>(GetFreightApportionmentCodeImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetFreightApportionmentCodeImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<string>("FreightApportionmentCode", value, new PropertySetterCore<string>(SetFreightApportionmentCodeImpl))) {
          			SetFreightApportionmentCodeImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private string GetFreightApportionmentCodeImpl() {
			// String is a reference type, so the cast needs no nullable wrapper, and a null column
			// value comes back as null.
			return (string) GetColumnValue(FreightApportionmentCodeColumn, typeof(string), true);
		}
		
		private void SetFreightApportionmentCodeImpl(string value) {
			SetColumnValue(FreightApportionmentCodeColumn, value);
		}
		#endregion


		#region RowVersionColumn property		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }
		
		/// <summary>
		/// A non-nullable Int32 read with false as the nullable flag. Unlike ValueBuildupID, it has
		/// a public setter, so callers can overwrite it.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
      		get {
      		       Int32 __value;
      		       if (GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out __value)) {
      		           return __value;
      		       } else {
                     return GetRowVersionImpl();
      		       }
          	}
          	set {
          		if (!SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl))) {
          			SetRowVersionImpl(value);
          		}
          	}
		}
		// property implementation methods
		
		private Int32 GetRowVersionImpl() {
			// As with ValueBuildupID, unboxing to Int32 would throw NullReferenceException if
			// GetColumnValue yielded null.
			return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}
		
		/// <summary>
		/// Writes the supplied number as is. Nothing in this class increments or compares it.
		/// </summary>
		private void SetRowVersionImpl(Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion


		
		#region Column property members
		/// <summary>Gets metadata for the ValueBuildupID column.</summary>
		public static readonly EntityColumn ValueBuildupIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "ValueBuildupID", typeof(Guid), false, true, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the SadHeaderID column.</summary>
		public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the ForeignAirportID column.</summary>
		public static readonly EntityColumn ForeignAirportIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "ForeignAirportID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the FreightChargeCurrencyID column.</summary>
		public static readonly EntityColumn FreightChargeCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightChargeCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the DiscountCurrencyID column.</summary>
		public static readonly EntityColumn DiscountCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the InsuranceCurrencyID column.</summary>
		public static readonly EntityColumn InsuranceCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "InsuranceCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the OtherChargesDeductionsCurrencyID column.</summary>
		public static readonly EntityColumn OtherChargesDeductionsCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "OtherChargesDeductionsCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the VatValueAdjustmentCurrencyID column.</summary>
		public static readonly EntityColumn VatValueAdjustmentCurrencyIDEntityColumn = new EntityColumn(typeof(ValueBuildup), "VatValueAdjustmentCurrencyID", typeof(Guid), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the AirTransportCosts column.</summary>
		public static readonly EntityColumn AirTransportCostsEntityColumn = new EntityColumn(typeof(ValueBuildup), "AirTransportCosts", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the FreightChargeAmount column.</summary>
		public static readonly EntityColumn FreightChargeAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightChargeAmount", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the DiscountAmount column.</summary>
		public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountAmount", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the DiscountPercent column.</summary>
		public static readonly EntityColumn DiscountPercentEntityColumn = new EntityColumn(typeof(ValueBuildup), "DiscountPercent", typeof(double), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the InsuranceAmount column.</summary>
		public static readonly EntityColumn InsuranceAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "InsuranceAmount", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the OtherChargesDeductionsAmount column.</summary>
		public static readonly EntityColumn OtherChargesDeductionsAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "OtherChargesDeductionsAmount", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the VatValueAdjustmentAmount column.</summary>
		public static readonly EntityColumn VatValueAdjustmentAmountEntityColumn = new EntityColumn(typeof(ValueBuildup), "VatValueAdjustmentAmount", typeof(decimal), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the FreightApportionmentCode column.</summary>
		public static readonly EntityColumn FreightApportionmentCodeEntityColumn = new EntityColumn(typeof(ValueBuildup), "FreightApportionmentCode", typeof(string), true, false, false, DataSourceAccessType.Normal);
		
		/// <summary>Gets metadata for the RowVersion column.</summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ValueBuildup), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.Normal);
        #endregion

	}
}
