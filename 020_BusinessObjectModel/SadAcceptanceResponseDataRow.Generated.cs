/*
 * Maps one SadAcceptanceResponse table row onto typed members. Scalar properties read and write
 * single columns. Navigation properties find parent entities and assign them by writing
 * foreign-key columns. Get-only properties return read-only lists of child entities. Static
 * EntityColumn fields describe each column by name, type and flags. Every getter first calls
 * GetInterceptor with its property name and a delegate to a private ...Impl method, and returns
 * the intercepted value when that call reports true. Every setter runs its ...Impl method only
 * when SetInterceptor reports false. All column handles come through TypedTable, so the row must
 * belong to a SadAcceptanceResponseDataTable.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

	
	/// <summary>
	/// DataRow class for the SadAcceptanceResponse entity that provides IntelliSense help for column and DataRelation navigation.
	/// </summary>
	[System.Serializable]
	public abstract class SadAcceptanceResponseDataRow : CYRETIXBusinessObject, IRdbEntity
{

		/// <summary>
		/// Passes the System.Data DataRowBuilder to the CYRETIXBusinessObject base unchanged and
		/// does nothing else. The class declares no instance fields, so every value a row exposes
		/// is read back from its table's columns. Because the class is abstract, it is only ever
		/// built as an instance of a subclass.
		/// </summary>
		protected SadAcceptanceResponseDataRow(DataRowBuilder builder) : base(builder) { }
	
	#region Typed access SadAcceptanceResponse
		/// <summary>
		/// Returns the <see cref="SadAcceptanceResponseDataTable">SadAcceptanceResponseDataTable</see> associated with this <see cref="SadAcceptanceResponseDataRow">SadAcceptanceResponseDataRow</see>.
		/// </summary>
		[BindingBrowsable(false)]		[EditorBrowsable(EditorBrowsableState.Advanced)]		public SadAcceptanceResponseDataTable TypedTable {
			// Downcasts the base Table to the concrete table type. Every ...Column property in
			// this class gets its DataColumn from here, so each column access repeats this cast. A
			// row attached to a table of another type throws InvalidCastException on its first
			// column access. If Table is null, the cast yields null and the column properties then
			// fail with NullReferenceException.
			get { return (SadAcceptanceResponseDataTable)Table; }
		}

		/// <summary>
		/// Static counterpart of TypedTable: it gives the table type without needing a row
		/// instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// This must name the same type that TypedTable casts to. If the table class changes,
			// both places must change together, or the cast in TypedTable fails at run time while
			// this method still reports the old type.
			return typeof(SadAcceptanceResponseDataTable);
		}

		/// <summary>
		/// Optional extension where-clause for the SadAcceptanceResponse entity.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Virtual hook: a subclass can override it to supply a where-clause fragment for
			// queries on this entity, and the base returns the literal shown. Nothing in this
			// class reads the property. How the text is combined with other query criteria is
			// decided by the code that reads it, not here.
			get { return ""; }
		}
	
		/// <summary>
		/// Optional extension property to force SadAcceptanceResponse queries to emit "select distinct".
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Virtual in the same way as SqlWhereClause: a subclass can return true to ask for
			// distinct selection on this entity's queries. The base value is false, and no member
			// of this class reads the flag itself.
			get { return false; }
		}
	
	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.DeclarationCurrency_SadAcceptanceResponseRelation">DeclarationCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual Currency DeclarationCurrency
	{
		// Every getter in this class uses this interception pattern. GetInterceptor receives the
		// property name as a string literal and the private implementation as a delegate. Renaming
		// a property without changing its string leaves the two out of step, and nothing at
		// compile time catches that.
		get {
			Currency c;
			// The out variable c matters only when GetInterceptor returns true. On false the code
			// falls through and returns the Impl result instead, so whatever GetInterceptor
			// assigned to c is discarded. The parent lookup therefore runs at most once per read
			// along this path, never twice.
			if (GetInterceptor<Currency>("DeclarationCurrency", GetDeclarationCurrencyImpl, out c)) return c;
			return GetDeclarationCurrencyImpl();
		}
		// Setter side of the pattern. SetInterceptor gets the name, the new value and the
		// implementation delegate. When it returns false, SetDeclarationCurrencyImpl runs here.
		// When it returns true, this setter does nothing further, so the foreign-key write and the
		// PropertyChanged event happen only if the interceptor itself caused them.
		set {
			if (!SetInterceptor<Currency>("DeclarationCurrency", value, SetDeclarationCurrencyImpl)) SetDeclarationCurrencyImpl(value);
		}
	}

	private Currency GetDeclarationCurrencyImpl() {
		// Finds the parent Currency through the relation constant Currency_SadAcceptanceResponse,
		// the same name given in the RelationProperty attribute above. The eight Currency
		// properties differ only in this constant and in their foreign-key column.
		// PersistenceManager.DefaultQueryStrategy is read on every call, so a change to that
		// default affects the next read.
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Stores the link as a key, not as an object reference. A null argument clears
	/// DeclarationCurrencyIDColumn through SetNull. A non-null Currency is handed to SetColumnValue
	/// together with its own CurrencyIDColumn, so the foreign key is taken from the parent's key
	/// column. The matching scalar property, DeclarationCurrencyID, reads that same column as a
	/// nullable Guid.
	/// </summary>
	private void SetDeclarationCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(DeclarationCurrencyIDColumn);
		}
		else {
            // The value is passed upcast to Entity along with value.CurrencyIDColumn, the parent's
            // key column. That call form differs from the two-argument SetColumnValue used by the
            // scalar setters below, which take a plain value. So this path reads the key from the
            // parent entity instead of from a caller-supplied Guid.
            SetColumnValue(DeclarationCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		// Raised after either branch, and under the navigation property's name rather than the
		// column's. A binding to DeclarationCurrency is told of the change, but nothing in this
		// method raises an event named DeclarationCurrencyID. Moving this call inside one branch
		// would drop notifications for the other case, such as clearing to null.
		OnPropertyChanged(new PropertyChangedEventArgs("DeclarationCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.FreightChargeCurrency_SadAcceptanceResponseRelation">FreightChargeCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_1", QueryDirection.ParentQuery)]
	public virtual Currency FreightChargeCurrency
	{
		// FreightChargeCurrency uses the relation with suffix _1. The unsuffixed name and the
		// suffixes _1 to _7 give the eight Currency links declared in this class. Each relation
		// constant in a getter pairs with one foreign-key column in the matching setter, so the
		// two must always be changed together.
		get {
			Currency c;
			if (GetInterceptor<Currency>("FreightChargeCurrency", GetFreightChargeCurrencyImpl, out c)) return c;
			return GetFreightChargeCurrencyImpl();
		}
		set {
			// When SetInterceptor returns false, SetFreightChargeCurrencyImpl performs the write
			// and raises the event. The scalar FreightChargeCurrencyID setter writes the same
			// column through SetColumnValue but raises no PropertyChanged here. Only changes made
			// through this navigation property produce the FreightChargeCurrency notification from
			// this class.
			if (!SetInterceptor<Currency>("FreightChargeCurrency", value, SetFreightChargeCurrencyImpl)) SetFreightChargeCurrencyImpl(value);
		}
	}

	private Currency GetFreightChargeCurrencyImpl() {
		// Same lookup as the declaration currency, but across Currency_SadAcceptanceResponse_1. A
		// Currency assigned here is found again only through this relation. Reading
		// DeclarationCurrency afterwards still goes through the unsuffixed relation and
		// DeclarationCurrencyIDColumn, which this property never touches.
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_1, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// The null branch clears FreightChargeCurrencyIDColumn only. The FreightCharge amount and
	/// FreightChargeExchangeRate are separate columns and keep their values, so clearing the
	/// currency does not clear the figures that were entered with it.
	/// </summary>
	private void SetFreightChargeCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(FreightChargeCurrencyIDColumn);
		}
		else {
            SetColumnValue(FreightChargeCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("FreightChargeCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.InsuranceCurrency_SadAcceptanceResponseRelation">InsuranceCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_2", QueryDirection.ParentQuery)]
	public virtual Currency InsuranceCurrency
	{
		// Trace when GetInterceptor returns false: GetInsuranceCurrencyImpl runs, and GetParent is
		// asked for the Currency across Currency_SadAcceptanceResponse_2. If InsuranceCurrencyID
		// holds no key, the result is whatever GetParent returns for a missing parent. This class
		// adds no check or default of its own on that path.
		get {
			Currency c;
			if (GetInterceptor<Currency>("InsuranceCurrency", GetInsuranceCurrencyImpl, out c)) return c;
			return GetInsuranceCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("InsuranceCurrency", value, SetInsuranceCurrencyImpl)) SetInsuranceCurrencyImpl(value);
		}
	}

	private Currency GetInsuranceCurrencyImpl() {
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_2, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Clears or sets InsuranceCurrencyIDColumn and then notifies under the name InsuranceCurrency.
	/// The Insurance amount and InsuranceExchangeRate columns further down are untouched, so a
	/// caller changing the currency must update those values separately if they depend on it.
	/// </summary>
	private void SetInsuranceCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(InsuranceCurrencyIDColumn);
		}
		else {
            SetColumnValue(InsuranceCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("InsuranceCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.InvoiceCurrency_SadAcceptanceResponseRelation">InvoiceCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_3", QueryDirection.ParentQuery)]
	public virtual Currency InvoiceCurrency
	{
		// Several Currency properties may point at the same Currency row. For example, assigning
		// one Currency to both InvoiceCurrency and InvoiceDiscountCurrency writes the same key
		// into two different columns. Afterwards the two properties stay independent: each later
		// read resolves through its own relation and column.
		get {
			Currency c;
			if (GetInterceptor<Currency>("InvoiceCurrency", GetInvoiceCurrencyImpl, out c)) return c;
			return GetInvoiceCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("InvoiceCurrency", value, SetInvoiceCurrencyImpl)) SetInvoiceCurrencyImpl(value);
		}
	}

	private Currency GetInvoiceCurrencyImpl() {
		// Uses suffix _3, which pairs with InvoiceCurrencyIDColumn in the setter below. The amount
		// and rate columns that carry the invoice name, InvoiceTotal and InvoiceExchangeRate, are
		// plain scalars and are not read here.
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_3, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetInvoiceCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(InvoiceCurrencyIDColumn);
		}
		else {
            SetColumnValue(InvoiceCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("InvoiceCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.InvoiceDiscountCurrency_SadAcceptanceResponseRelation">InvoiceDiscountCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_4", QueryDirection.ParentQuery)]
	public virtual Currency InvoiceDiscountCurrency
	{
		// InvoiceDiscountCurrency uses suffix _4. No navigation getter in this class caches a
		// value, because the class has no instance fields. Every read calls the interceptor and
		// then GetParent again, so repeated reads in a loop repeat the lookup unless one of those
		// calls caches.
		get {
			Currency c;
			if (GetInterceptor<Currency>("InvoiceDiscountCurrency", GetInvoiceDiscountCurrencyImpl, out c)) return c;
			return GetInvoiceDiscountCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("InvoiceDiscountCurrency", value, SetInvoiceDiscountCurrencyImpl)) SetInvoiceDiscountCurrencyImpl(value);
		}
	}

	private Currency GetInvoiceDiscountCurrencyImpl() {
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_4, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Writes InvoiceDiscountCurrencyIDColumn, which is distinct from InvoiceCurrencyIDColumn even
	/// though both take their key from a Currency's CurrencyIDColumn. Mixing up the two column
	/// names here would make this property write the invoice currency's link.
	/// </summary>
	private void SetInvoiceDiscountCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(InvoiceDiscountCurrencyIDColumn);
		}
		else {
            SetColumnValue(InvoiceDiscountCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("InvoiceDiscountCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.OtherChargesCurrency_SadAcceptanceResponseRelation">OtherChargesCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_5", QueryDirection.ParentQuery)]
	public virtual Currency OtherChargesCurrency
	{
		// OtherChargesCurrency uses suffix _5. It sits beside the OtherCharges amount and the
		// OtherChargesExchangeRate column declared later in the class. As with the other currency
		// links, this property neither reads nor writes either of those two columns.
		get {
			Currency c;
			if (GetInterceptor<Currency>("OtherChargesCurrency", GetOtherChargesCurrencyImpl, out c)) return c;
			return GetOtherChargesCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("OtherChargesCurrency", value, SetOtherChargesCurrencyImpl)) SetOtherChargesCurrencyImpl(value);
		}
	}

	private Currency GetOtherChargesCurrencyImpl() {
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_5, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Null clears OtherChargesCurrencyIDColumn. Otherwise the key comes from the given Currency's
	/// CurrencyIDColumn. Either way the change is announced under the name OtherChargesCurrency,
	/// never under the ID column's name.
	/// </summary>
	private void SetOtherChargesCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(OtherChargesCurrencyIDColumn);
		}
		else {
            SetColumnValue(OtherChargesCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("OtherChargesCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.ResponseCurrency_SadAcceptanceResponseRelation">ResponseCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_6", QueryDirection.ParentQuery)]
	public virtual Currency ResponseCurrency
	{
		// ResponseCurrency uses suffix _6. It is the one currency link with no amount or
		// exchange-rate column named after it. DeclarationCurrency has only
		// DeclarationExchangeRate. The other six currency links each sit beside both an amount and
		// a rate column.
		get {
			Currency c;
			if (GetInterceptor<Currency>("ResponseCurrency", GetResponseCurrencyImpl, out c)) return c;
			return GetResponseCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("ResponseCurrency", value, SetResponseCurrencyImpl)) SetResponseCurrencyImpl(value);
		}
	}

	private Currency GetResponseCurrencyImpl() {
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_6, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Writes ResponseCurrencyIDColumn, with the same null-or-key logic as the other Currency
	/// setters. The event name ResponseCurrency matches the property declared above.
	/// </summary>
	private void SetResponseCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(ResponseCurrencyIDColumn);
		}
		else {
            SetColumnValue(ResponseCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("ResponseCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.VatAdjustmentCurrency_SadAcceptanceResponseRelation">VatAdjustmentCurrency_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Currency_SadAcceptanceResponse_7", QueryDirection.ParentQuery)]
	public virtual Currency VatAdjustmentCurrency
	{
		// VatAdjustmentCurrency uses suffix _7, the last of the Currency relations in this class.
		// It pairs with VatAdjustmentCurrencyIDColumn in its setter and sits beside the
		// VatAdjustment amount and VatAdjustmentExchangeRate scalars.
		get {
			Currency c;
			if (GetInterceptor<Currency>("VatAdjustmentCurrency", GetVatAdjustmentCurrencyImpl, out c)) return c;
			return GetVatAdjustmentCurrencyImpl();
		}
		set {
			if (!SetInterceptor<Currency>("VatAdjustmentCurrency", value, SetVatAdjustmentCurrencyImpl)) SetVatAdjustmentCurrencyImpl(value);
		}
	}

	private Currency GetVatAdjustmentCurrencyImpl() {
		return GetParent<Currency>(EntityRelations.Currency_SadAcceptanceResponse_7, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Setting null here leaves VatAdjustment and VatAdjustmentExchangeRate as they were. Only the
	/// link column is cleared, and only the VatAdjustmentCurrency name is raised.
	/// </summary>
	private void SetVatAdjustmentCurrencyImpl(Currency value) {
		if (value == null) {
			SetNull(VatAdjustmentCurrencyIDColumn);
		}
		else {
            SetColumnValue(VatAdjustmentCurrencyIDColumn, (Entity)value, value.CurrencyIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("VatAdjustmentCurrency"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.EntryRoute_SadAcceptanceResponseRelation">EntryRoute_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("EntryRoute_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual EntryRoute EntryRoute
	{
		// Two properties here resolve EntryRoute parents. This one uses the unsuffixed
		// EntryRoute_SadAcceptanceResponse relation and EntryRouteIDColumn. PreviousEntryRoute
		// uses suffix _1 and PreviousEntryRouteIDColumn. The parent type alone does not tell them
		// apart; only the relation constant and the column do.
		get {
			EntryRoute c;
			if (GetInterceptor<EntryRoute>("EntryRoute", GetEntryRouteImpl, out c)) return c;
			return GetEntryRouteImpl();
		}
		set {
			if (!SetInterceptor<EntryRoute>("EntryRoute", value, SetEntryRouteImpl)) SetEntryRouteImpl(value);
		}
	}

	private EntryRoute GetEntryRouteImpl() {
		return GetParent<EntryRoute>(EntityRelations.EntryRoute_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// The two column names look alike but come from different tables. value.EntryRouteIDColumn
	/// belongs to the EntryRoute being assigned and is the source of the key. The
	/// EntryRouteIDColumn without a prefix is this row's own foreign-key column and is the target.
	/// </summary>
	private void SetEntryRouteImpl(EntryRoute value) {
		if (value == null) {
			SetNull(EntryRouteIDColumn);
		}
		else {
            SetColumnValue(EntryRouteIDColumn, (Entity)value, value.EntryRouteIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("EntryRoute"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.IcsCode_SadAcceptanceResponseRelation">IcsCode_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("IcsCode_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual IcsCode IcsCode
	{
		// Same interception flow as the other parent links, under the name IcsCode. The relation
		// IcsCode_SadAcceptanceResponse has no suffix because IcsCode is linked only once from
		// this entity.
		get {
			IcsCode c;
			if (GetInterceptor<IcsCode>("IcsCode", GetIcsCodeImpl, out c)) return c;
			return GetIcsCodeImpl();
		}
		set {
			if (!SetInterceptor<IcsCode>("IcsCode", value, SetIcsCodeImpl)) SetIcsCodeImpl(value);
		}
	}

	private IcsCode GetIcsCodeImpl() {
		return GetParent<IcsCode>(EntityRelations.IcsCode_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Writes IcsCodeIDColumn from the parent's IcsCodeIDColumn, or clears it on null. The scalar
	/// IcsCodeID property below reads the same column as a nullable Guid, so after a null
	/// assignment that scalar is the way to see the cleared link.
	/// </summary>
	private void SetIcsCodeImpl(IcsCode value) {
		if (value == null) {
			SetNull(IcsCodeIDColumn);
		}
		else {
            SetColumnValue(IcsCodeIDColumn, (Entity)value, value.IcsCodeIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("IcsCode"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.Shed_SadAcceptanceResponseRelation">Shed_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("Shed_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual Shed Shed
	{
		// Navigation to Shed through the relation Shed_SadAcceptanceResponse. Unlike the other
		// links, the foreign-key column used in its setter is not named after the parent type.
		get {
			Shed c;
			if (GetInterceptor<Shed>("Shed", GetShedImpl, out c)) return c;
			return GetShedImpl();
		}
		set {
			if (!SetInterceptor<Shed>("Shed", value, SetShedImpl)) SetShedImpl(value);
		}
	}

	private Shed GetShedImpl() {
		return GetParent<Shed>(EntityRelations.Shed_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// The Shed link is stored in GoodsLocationIDColumn, with its key copied from the Shed's
	/// ShedIDColumn. GoodsLocationID and Shed are therefore two views of one stored value, while
	/// GoodsLocationCode and GoodsLocationEpuNumber are separate string columns this setter does
	/// not touch. The event below is raised under the name Shed, not GoodsLocation.
	/// </summary>
	private void SetShedImpl(Shed value) {
		if (value == null) {
			SetNull(GoodsLocationIDColumn);
		}
		else {
            SetColumnValue(GoodsLocationIDColumn, (Entity)value, value.ShedIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("Shed"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.StatusOfExportEntry_SadAcceptanceResponseRelation">StatusOfExportEntry_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("StatusOfExportEntry_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual StatusOfExportEntry StatusOfExportEntry
	{
		// Parent link named StatusOfExportEntry, resolved through a relation of the same name and
		// stored in StatusOfExportEntryIDColumn. Its getter and setter follow the same
		// interceptor-first order as every other navigation property.
		get {
			StatusOfExportEntry c;
			if (GetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", GetStatusOfExportEntryImpl, out c)) return c;
			return GetStatusOfExportEntryImpl();
		}
		set {
			if (!SetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", value, SetStatusOfExportEntryImpl)) SetStatusOfExportEntryImpl(value);
		}
	}

	private StatusOfExportEntry GetStatusOfExportEntryImpl() {
		return GetParent<StatusOfExportEntry>(EntityRelations.StatusOfExportEntry_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Null clears StatusOfExportEntryIDColumn. Otherwise the key comes from the parent's
	/// StatusOfExportEntryIDColumn, and PropertyChanged follows in both cases.
	/// </summary>
	private void SetStatusOfExportEntryImpl(StatusOfExportEntry value) {
		if (value == null) {
			SetNull(StatusOfExportEntryIDColumn);
		}
		else {
            SetColumnValue(StatusOfExportEntryIDColumn, (Entity)value, value.StatusOfExportEntryIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("StatusOfExportEntry"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="ItemResponse">ItemResponse</see> relation.
	/// </summary>
	[RelationProperty("SadAcceptanceResponse_ItemResponse", QueryDirection.ChildQuery)]
	public virtual ReadOnlyEntityList<ItemResponse> ItemResponses {
		// Child side of a relation, marked by ChildQuery in the attribute. The property has only a
		// getter, so the list object cannot be replaced through it. The ReadOnlyEntityList type
		// signals that callers read it rather than edit it here.
		get {
			ReadOnlyEntityList<ItemResponse> c;
			if (GetInterceptor<ReadOnlyEntityList<ItemResponse>>("ItemResponses", GetItemResponsesImpl, out c)) return c;
			return GetItemResponsesImpl();
		}
	}

	/// <summary>
	/// Child lists use GetManagedChildren with just the relation constant. Parent lookups use
	/// GetParent and also pass PersistenceManager.DefaultQueryStrategy. No query strategy is passed
	/// from this class when loading children.
	/// </summary>
	private ReadOnlyEntityList<ItemResponse> GetItemResponsesImpl() {
		return GetManagedChildren<ItemResponse>(EntityRelations.SadAcceptanceResponse_ItemResponse);
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadResponse">SadResponse</see> relation.
	/// </summary>
	[RelationProperty("SadResponse_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual SadResponse SadResponse
	{
		// The SadResponse link is stored in SadResponseIDColumn. The scalar SadResponseID exposes
		// that column as a non-nullable Guid, and its entity column is declared with a false
		// fourth argument, unlike the other link columns.
		get {
			SadResponse c;
			if (GetInterceptor<SadResponse>("SadResponse", GetSadResponseImpl, out c)) return c;
			return GetSadResponseImpl();
		}
		set {
			if (!SetInterceptor<SadResponse>("SadResponse", value, SetSadResponseImpl)) SetSadResponseImpl(value);
		}
	}

	private SadResponse GetSadResponseImpl() {
		return GetParent<SadResponse>(EntityRelations.SadResponse_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Null goes to SetNull on SadResponseIDColumn. A SadResponse is written from its own
	/// SadResponseIDColumn. Either way the event carries the name SadResponse.
	/// </summary>
	private void SetSadResponseImpl(SadResponse value) {
		if (value == null) {
			SetNull(SadResponseIDColumn);
		}
		else {
            SetColumnValue(SadResponseIDColumn, (Entity)value, value.SadResponseIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("SadResponse"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.PreviousEntryRoute_SadAcceptanceResponseRelation">PreviousEntryRoute_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("EntryRoute_SadAcceptanceResponse_1", QueryDirection.ParentQuery)]
	public virtual EntryRoute PreviousEntryRoute
	{
		// Resolves the second EntryRoute link through EntryRoute_SadAcceptanceResponse_1. Reading
		// PreviousEntryRoute never consults EntryRouteIDColumn, so the two routes can differ or be
		// the same row.
		get {
			EntryRoute c;
			if (GetInterceptor<EntryRoute>("PreviousEntryRoute", GetPreviousEntryRouteImpl, out c)) return c;
			return GetPreviousEntryRouteImpl();
		}
		set {
			if (!SetInterceptor<EntryRoute>("PreviousEntryRoute", value, SetPreviousEntryRouteImpl)) SetPreviousEntryRouteImpl(value);
		}
	}

	private EntryRoute GetPreviousEntryRouteImpl() {
		return GetParent<EntryRoute>(EntityRelations.EntryRoute_SadAcceptanceResponse_1, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Writes PreviousEntryRouteIDColumn, taking the key from the assigned EntryRoute's
	/// EntryRouteIDColumn, the same source column the EntryRoute setter uses. To copy the current
	/// route into the previous slot, read EntryRoute and assign that object here; both columns then
	/// hold the same key.
	/// </summary>
	private void SetPreviousEntryRouteImpl(EntryRoute value) {
		if (value == null) {
			SetNull(PreviousEntryRouteIDColumn);
		}
		else {
            SetColumnValue(PreviousEntryRouteIDColumn, (Entity)value, value.EntryRouteIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("PreviousEntryRoute"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.ReportType_SadAcceptanceResponseRelation">ReportType_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("ReportType_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual ReportType ReportType
	{
		// Parent link to ReportType through ReportType_SadAcceptanceResponse, stored in
		// ReportTypeIDColumn.
		get {
			ReportType c;
			if (GetInterceptor<ReportType>("ReportType", GetReportTypeImpl, out c)) return c;
			return GetReportTypeImpl();
		}
		set {
			if (!SetInterceptor<ReportType>("ReportType", value, SetReportTypeImpl)) SetReportTypeImpl(value);
		}
	}

	private ReportType GetReportTypeImpl() {
		return GetParent<ReportType>(EntityRelations.ReportType_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// The ReportTypeID scalar setter writes this same column without raising an event. Only this
	/// path notifies listeners of a ReportType change.
	/// </summary>
	private void SetReportTypeImpl(ReportType value) {
		if (value == null) {
			SetNull(ReportTypeIDColumn);
		}
		else {
            SetColumnValue(ReportTypeIDColumn, (Entity)value, value.ReportTypeIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("ReportType"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="AccountingRejection">AccountingRejection</see> relation.
	/// </summary>
	[RelationProperty("SadAcceptanceResponse_AccountingRejection", QueryDirection.ChildQuery)]
	public virtual ReadOnlyEntityList<AccountingRejection> AccountingRejections {
		// Child list of AccountingRejection entities, public and get-only like ItemResponses. Each
		// read goes through the interceptor and then GetManagedChildren afresh.
		get {
			ReadOnlyEntityList<AccountingRejection> c;
			if (GetInterceptor<ReadOnlyEntityList<AccountingRejection>>("AccountingRejections", GetAccountingRejectionsImpl, out c)) return c;
			return GetAccountingRejectionsImpl();
		}
	}

	private ReadOnlyEntityList<AccountingRejection> GetAccountingRejectionsImpl() {
		// The relation SadAcceptanceResponse_AccountingRejection names this entity first, the
		// reverse of the parent relations above, which name the parent type first. The same naming
		// is used for every child list in this class.
		return GetManagedChildren<AccountingRejection>(EntityRelations.SadAcceptanceResponse_AccountingRejection);
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="ItemAmendment">ItemAmendment</see> relation.
	/// </summary>
	[RelationProperty("SadAcceptanceResponse_ItemAmendment", QueryDirection.ChildQuery)]
	public virtual ReadOnlyEntityList<ItemAmendment> ItemAmendments {
		// Child list of ItemAmendment entities. It follows the same get-only, interceptor-first
		// shape as the other public child lists.
		get {
			ReadOnlyEntityList<ItemAmendment> c;
			if (GetInterceptor<ReadOnlyEntityList<ItemAmendment>>("ItemAmendments", GetItemAmendmentsImpl, out c)) return c;
			return GetItemAmendmentsImpl();
		}
	}

	private ReadOnlyEntityList<ItemAmendment> GetItemAmendmentsImpl() {
		return GetManagedChildren<ItemAmendment>(EntityRelations.SadAcceptanceResponse_ItemAmendment);
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.InventoryReturnCode_SadAcceptanceResponseRelation">InventoryReturnCode_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("InventoryReturnCode_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual InventoryReturnCode InventoryReturnCode
	{
		// Parent link to InventoryReturnCode, stored in InventoryReturnCodeIDColumn.
		get {
			InventoryReturnCode c;
			if (GetInterceptor<InventoryReturnCode>("InventoryReturnCode", GetInventoryReturnCodeImpl, out c)) return c;
			return GetInventoryReturnCodeImpl();
		}
		set {
			if (!SetInterceptor<InventoryReturnCode>("InventoryReturnCode", value, SetInventoryReturnCodeImpl)) SetInventoryReturnCodeImpl(value);
		}
	}

	private InventoryReturnCode GetInventoryReturnCodeImpl() {
		return GetParent<InventoryReturnCode>(EntityRelations.InventoryReturnCode_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Null clears InventoryReturnCodeIDColumn. Otherwise the key is taken from the parent's
	/// InventoryReturnCodeIDColumn, and the InventoryReturnCode name is raised afterwards.
	/// </summary>
	private void SetInventoryReturnCodeImpl(InventoryReturnCode value) {
		if (value == null) {
			SetNull(InventoryReturnCodeIDColumn);
		}
		else {
            SetColumnValue(InventoryReturnCodeIDColumn, (Entity)value, value.InventoryReturnCodeIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("InventoryReturnCode"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseDataTable.WarehousingResponse_SadAcceptanceResponseRelation">WarehousingResponse_SadAcceptanceResponse</see> relation.
	/// </summary>
	[RelationProperty("WarehousingResponse_SadAcceptanceResponse", QueryDirection.ParentQuery)]
	public virtual WarehousingResponse WarehousingResponse
	{
		// Parent link to WarehousingResponse through WarehousingResponse_SadAcceptanceResponse,
		// stored in WarehousingResponseIDColumn.
		get {
			WarehousingResponse c;
			if (GetInterceptor<WarehousingResponse>("WarehousingResponse", GetWarehousingResponseImpl, out c)) return c;
			return GetWarehousingResponseImpl();
		}
		set {
			if (!SetInterceptor<WarehousingResponse>("WarehousingResponse", value, SetWarehousingResponseImpl)) SetWarehousingResponseImpl(value);
		}
	}

	private WarehousingResponse GetWarehousingResponseImpl() {
		return GetParent<WarehousingResponse>(EntityRelations.WarehousingResponse_SadAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
	}

	/// <summary>
	/// Same null-or-key write as the other parent setters, against WarehousingResponseIDColumn. The
	/// nullable WarehousingResponseID scalar reads the same column.
	/// </summary>
	private void SetWarehousingResponseImpl(WarehousingResponse value) {
		if (value == null) {
			SetNull(WarehousingResponseIDColumn);
		}
		else {
            SetColumnValue(WarehousingResponseIDColumn, (Entity)value, value.WarehousingResponseIDColumn);
		}
		OnPropertyChanged(new PropertyChangedEventArgs("WarehousingResponse"));
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseTaxlineResponse">SadAcceptanceResponseTaxlineResponse</see> relation.
	/// </summary>
	[RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ChildQuery)]
	internal virtual ReadOnlyEntityList<SadAcceptanceResponseTaxlineResponse> SadAcceptanceResponseTaxlineResponses {
		// Declared internal rather than public, so only code in this assembly can read this child
		// list, although the RelationProperty attribute still describes it like the public ones.
		// The interceptor is still consulted under the name SadAcceptanceResponseTaxlineResponses.
		get {
			ReadOnlyEntityList<SadAcceptanceResponseTaxlineResponse> c;
			if (GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponseTaxlineResponse>>("SadAcceptanceResponseTaxlineResponses", GetSadAcceptanceResponseTaxlineResponsesImpl, out c)) return c;
			return GetSadAcceptanceResponseTaxlineResponsesImpl();
		}
	}

	private ReadOnlyEntityList<SadAcceptanceResponseTaxlineResponse> GetSadAcceptanceResponseTaxlineResponsesImpl() {
		return GetManagedChildren<SadAcceptanceResponseTaxlineResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseTaxlineResponse);
	}

	/// <summary>
	/// The relation implementation for <see cref="SadAcceptanceResponse">SadAcceptanceResponse</see>.<see cref="SadAcceptanceResponseAmendmentResponse">SadAcceptanceResponseAmendmentResponse</see> relation.
	/// </summary>
	[RelationProperty("SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ChildQuery)]
	internal virtual ReadOnlyEntityList<SadAcceptanceResponseAmendmentResponse> SadAcceptanceResponseAmendmentResponses {
		// Internal, like the tax-line list above. It returns
		// SadAcceptanceResponseAmendmentResponse children through the relation
		// SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse.
		get {
			ReadOnlyEntityList<SadAcceptanceResponseAmendmentResponse> c;
			if (GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponseAmendmentResponse>>("SadAcceptanceResponseAmendmentResponses", GetSadAcceptanceResponseAmendmentResponsesImpl, out c)) return c;
			return GetSadAcceptanceResponseAmendmentResponsesImpl();
		}
	}

	private ReadOnlyEntityList<SadAcceptanceResponseAmendmentResponse> GetSadAcceptanceResponseAmendmentResponsesImpl() {
		return GetManagedChildren<SadAcceptanceResponseAmendmentResponse>(EntityRelations.SadAcceptanceResponse_SadAcceptanceResponseAmendmentResponse);
	}

	#endregion

	#region Typed columns


		/// <summary>
		/// Each ...Column property returns the DataColumn handle from TypedTable, not a value. The
		/// private Impl methods pass this handle to GetColumnValue and SetColumnValue. Because
		/// these properties are virtual, a subclass that overrides one changes which column both
		/// the scalar and any navigation setter using it will touch.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadAcceptanceResponseIDColumn {
			get { return TypedTable.SadAcceptanceResponseIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.SadAcceptanceResponseID">SadAcceptanceResponseID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid SadAcceptanceResponseID {
			// The row's own identifier has only a getter in this class, so it cannot be assigned
			// through this property. The interceptor can still supply a value, in which case the
			// column is not read.
			get {
				System.Guid c;
				if (GetInterceptor<System.Guid>("SadAcceptanceResponseID", GetSadAcceptanceResponseIDImpl, out c)) return c;
				return GetSadAcceptanceResponseIDImpl();
			}
		}

		private System.Guid GetSadAcceptanceResponseIDImpl() {
			// The false flag goes with the non-nullable Guid return type, and the unboxing cast
			// requires a Guid to come back. If GetColumnValue returned null here, the cast to
			// System.Guid would throw NullReferenceException instead of yielding an empty value.
			return (System.Guid)GetColumnValue(SadAcceptanceResponseIDColumn, typeof (System.Guid), false);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadResponseIDColumn {
			get { return TypedTable.SadResponseIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.SadResponseID">SadResponseID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid SadResponseID {
			// Non-nullable Guid view of the SadResponse link column. This getter passes false to
			// GetColumnValue and casts to a plain Guid, so it expects the column to hold a value.
			get {
				System.Guid c;
				if (GetInterceptor<System.Guid>("SadResponseID", GetSadResponseIDImpl, out c)) return c;
				return GetSadResponseIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("SadResponseID", value, SetSadResponseIDImpl)) SetSadResponseIDImpl(value);
			}
		}

		private System.Guid GetSadResponseIDImpl() {
			return (System.Guid)GetColumnValue(SadResponseIDColumn, typeof (System.Guid), false);
		}

		/// <summary>
		/// Writes the Guid straight into SadResponseIDColumn and raises no PropertyChanged. The
		/// SadResponse navigation setter writes the same column and does raise one, so the two ways
		/// of changing the link differ in notification.
		/// </summary>
		private void SetSadResponseIDImpl(System.Guid value) {
			SetColumnValue(SadResponseIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ReportTypeIDColumn {
			get { return TypedTable.ReportTypeIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ReportTypeID">ReportTypeID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? ReportTypeID {
			// Nullable Guid view of the ReportType link. A null value in the column comes back as
			// a null Guid? instead of an exception.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("ReportTypeID", GetReportTypeIDImpl, out c)) return c;
				return GetReportTypeIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("ReportTypeID", value, SetReportTypeIDImpl)) SetReportTypeIDImpl(value);
			}
		}

		private System.Guid? GetReportTypeIDImpl() {
			// Passing true and casting to Guid? is the pattern for every nullable column in this
			// class. Casting a null object to Guid? yields null, while a boxed Guid unboxes to a
			// Guid? holding it. Both outcomes are safe only because the target type is nullable.
			return (System.Guid?)GetColumnValue(ReportTypeIDColumn, typeof (System.Guid), true);
		}

		/// <summary>
		/// A null Guid? is passed to SetColumnValue as is. Clearing the link this way goes through
		/// SetColumnValue, whereas the ReportType navigation setter clears it through SetNull, so
		/// the two clearing paths call different base methods.
		/// </summary>
		private void SetReportTypeIDImpl(System.Guid? value) {
			SetColumnValue(ReportTypeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IcsCodeIDColumn {
			get { return TypedTable.IcsCodeIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.IcsCodeID">IcsCodeID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? IcsCodeID {
			// Nullable scalar over IcsCodeIDColumn. It reads and writes the same stored key as the
			// IcsCode navigation property, but through the plain value path.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("IcsCodeID", GetIcsCodeIDImpl, out c)) return c;
				return GetIcsCodeIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("IcsCodeID", value, SetIcsCodeIDImpl)) SetIcsCodeIDImpl(value);
			}
		}

		private System.Guid? GetIcsCodeIDImpl() {
			return (System.Guid?)GetColumnValue(IcsCodeIDColumn, typeof (System.Guid), true);
		}

		private void SetIcsCodeIDImpl(System.Guid? value) {
			SetColumnValue(IcsCodeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryRouteIDColumn {
			get { return TypedTable.EntryRouteIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryRouteID">EntryRouteID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? EntryRouteID {
			// Scalar view of EntryRouteIDColumn. Setting it changes the stored key that the
			// EntryRoute setter also writes, with no EntryRoute event from this class.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("EntryRouteID", GetEntryRouteIDImpl, out c)) return c;
				return GetEntryRouteIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("EntryRouteID", value, SetEntryRouteIDImpl)) SetEntryRouteIDImpl(value);
			}
		}

		private System.Guid? GetEntryRouteIDImpl() {
			return (System.Guid?)GetColumnValue(EntryRouteIDColumn, typeof (System.Guid), true);
		}

		private void SetEntryRouteIDImpl(System.Guid? value) {
			SetColumnValue(EntryRouteIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PreviousEntryRouteIDColumn {
			get { return TypedTable.PreviousEntryRouteIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.PreviousEntryRouteID">PreviousEntryRouteID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? PreviousEntryRouteID {
			// Scalar view of PreviousEntryRouteIDColumn, distinct from EntryRouteID even though
			// both hold EntryRoute keys.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("PreviousEntryRouteID", GetPreviousEntryRouteIDImpl, out c)) return c;
				return GetPreviousEntryRouteIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("PreviousEntryRouteID", value, SetPreviousEntryRouteIDImpl)) SetPreviousEntryRouteIDImpl(value);
			}
		}

		private System.Guid? GetPreviousEntryRouteIDImpl() {
			return (System.Guid?)GetColumnValue(PreviousEntryRouteIDColumn, typeof (System.Guid), true);
		}

		private void SetPreviousEntryRouteIDImpl(System.Guid? value) {
			SetColumnValue(PreviousEntryRouteIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn StatusOfExportEntryIDColumn {
			get { return TypedTable.StatusOfExportEntryIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.StatusOfExportEntryID">StatusOfExportEntryID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? StatusOfExportEntryID {
			// Nullable Guid over StatusOfExportEntryIDColumn, the column the StatusOfExportEntry
			// navigation setter writes.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("StatusOfExportEntryID", GetStatusOfExportEntryIDImpl, out c)) return c;
				return GetStatusOfExportEntryIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("StatusOfExportEntryID", value, SetStatusOfExportEntryIDImpl)) SetStatusOfExportEntryIDImpl(value);
			}
		}

		private System.Guid? GetStatusOfExportEntryIDImpl() {
			return (System.Guid?)GetColumnValue(StatusOfExportEntryIDColumn, typeof (System.Guid), true);
		}

		private void SetStatusOfExportEntryIDImpl(System.Guid? value) {
			SetColumnValue(StatusOfExportEntryIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatAdjustmentCurrencyIDColumn {
			get { return TypedTable.VatAdjustmentCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatAdjustmentCurrencyID">VatAdjustmentCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? VatAdjustmentCurrencyID {
			// One of eight nullable currency key scalars. Each maps to exactly one of the eight
			// Currency navigation properties above through a shared column.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("VatAdjustmentCurrencyID", GetVatAdjustmentCurrencyIDImpl, out c)) return c;
				return GetVatAdjustmentCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("VatAdjustmentCurrencyID", value, SetVatAdjustmentCurrencyIDImpl)) SetVatAdjustmentCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetVatAdjustmentCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(VatAdjustmentCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetVatAdjustmentCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(VatAdjustmentCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OtherChargesCurrencyIDColumn {
			get { return TypedTable.OtherChargesCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.OtherChargesCurrencyID">OtherChargesCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? OtherChargesCurrencyID {
			// Scalar key for the other-charges currency. It pairs with OtherChargesCurrency,
			// suffix _5, through OtherChargesCurrencyIDColumn.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("OtherChargesCurrencyID", GetOtherChargesCurrencyIDImpl, out c)) return c;
				return GetOtherChargesCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("OtherChargesCurrencyID", value, SetOtherChargesCurrencyIDImpl)) SetOtherChargesCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetOtherChargesCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(OtherChargesCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetOtherChargesCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(OtherChargesCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ResponseCurrencyIDColumn {
			get { return TypedTable.ResponseCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ResponseCurrencyID">ResponseCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? ResponseCurrencyID {
			// Scalar key for ResponseCurrency, suffix _6, stored in ResponseCurrencyIDColumn.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("ResponseCurrencyID", GetResponseCurrencyIDImpl, out c)) return c;
				return GetResponseCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("ResponseCurrencyID", value, SetResponseCurrencyIDImpl)) SetResponseCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetResponseCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(ResponseCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetResponseCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(ResponseCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceCurrencyIDColumn {
			get { return TypedTable.InvoiceCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceCurrencyID">InvoiceCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? InvoiceCurrencyID {
			// Scalar key for InvoiceCurrency, suffix _3.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("InvoiceCurrencyID", GetInvoiceCurrencyIDImpl, out c)) return c;
				return GetInvoiceCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("InvoiceCurrencyID", value, SetInvoiceCurrencyIDImpl)) SetInvoiceCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetInvoiceCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(InvoiceCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetInvoiceCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(InvoiceCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceDiscountCurrencyIDColumn {
			get { return TypedTable.InvoiceDiscountCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceDiscountCurrencyID">InvoiceDiscountCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? InvoiceDiscountCurrencyID {
			// Scalar key for InvoiceDiscountCurrency, suffix _4.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("InvoiceDiscountCurrencyID", GetInvoiceDiscountCurrencyIDImpl, out c)) return c;
				return GetInvoiceDiscountCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("InvoiceDiscountCurrencyID", value, SetInvoiceDiscountCurrencyIDImpl)) SetInvoiceDiscountCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetInvoiceDiscountCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(InvoiceDiscountCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetInvoiceDiscountCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(InvoiceDiscountCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FreightChargeCurrencyIDColumn {
			get { return TypedTable.FreightChargeCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.FreightChargeCurrencyID">FreightChargeCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? FreightChargeCurrencyID {
			// Scalar key for FreightChargeCurrency, suffix _1.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("FreightChargeCurrencyID", GetFreightChargeCurrencyIDImpl, out c)) return c;
				return GetFreightChargeCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("FreightChargeCurrencyID", value, SetFreightChargeCurrencyIDImpl)) SetFreightChargeCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetFreightChargeCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(FreightChargeCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetFreightChargeCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(FreightChargeCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InsuranceCurrencyIDColumn {
			get { return TypedTable.InsuranceCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InsuranceCurrencyID">InsuranceCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? InsuranceCurrencyID {
			// Scalar key for InsuranceCurrency, suffix _2.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("InsuranceCurrencyID", GetInsuranceCurrencyIDImpl, out c)) return c;
				return GetInsuranceCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("InsuranceCurrencyID", value, SetInsuranceCurrencyIDImpl)) SetInsuranceCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetInsuranceCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(InsuranceCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetInsuranceCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(InsuranceCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarationCurrencyIDColumn {
			get { return TypedTable.DeclarationCurrencyIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DeclarationCurrencyID">DeclarationCurrencyID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? DeclarationCurrencyID {
			// Scalar key for DeclarationCurrency, the unsuffixed Currency relation.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("DeclarationCurrencyID", GetDeclarationCurrencyIDImpl, out c)) return c;
				return GetDeclarationCurrencyIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("DeclarationCurrencyID", value, SetDeclarationCurrencyIDImpl)) SetDeclarationCurrencyIDImpl(value);
			}
		}

		private System.Guid? GetDeclarationCurrencyIDImpl() {
			return (System.Guid?)GetColumnValue(DeclarationCurrencyIDColumn, typeof (System.Guid), true);
		}

		private void SetDeclarationCurrencyIDImpl(System.Guid? value) {
			SetColumnValue(DeclarationCurrencyIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn WarehousingResponseIDColumn {
			get { return TypedTable.WarehousingResponseIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.WarehousingResponseID">WarehousingResponseID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? WarehousingResponseID {
			// Scalar key over WarehousingResponseIDColumn, the column the WarehousingResponse
			// navigation setter writes.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("WarehousingResponseID", GetWarehousingResponseIDImpl, out c)) return c;
				return GetWarehousingResponseIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("WarehousingResponseID", value, SetWarehousingResponseIDImpl)) SetWarehousingResponseIDImpl(value);
			}
		}

		private System.Guid? GetWarehousingResponseIDImpl() {
			return (System.Guid?)GetColumnValue(WarehousingResponseIDColumn, typeof (System.Guid), true);
		}

		private void SetWarehousingResponseIDImpl(System.Guid? value) {
			SetColumnValue(WarehousingResponseIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventoryReturnCodeIDColumn {
			get { return TypedTable.InventoryReturnCodeIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InventoryReturnCodeID">InventoryReturnCodeID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? InventoryReturnCodeID {
			// Scalar key over InventoryReturnCodeIDColumn, shared with the InventoryReturnCode
			// navigation property.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("InventoryReturnCodeID", GetInventoryReturnCodeIDImpl, out c)) return c;
				return GetInventoryReturnCodeIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("InventoryReturnCodeID", value, SetInventoryReturnCodeIDImpl)) SetInventoryReturnCodeIDImpl(value);
			}
		}

		private System.Guid? GetInventoryReturnCodeIDImpl() {
			return (System.Guid?)GetColumnValue(InventoryReturnCodeIDColumn, typeof (System.Guid), true);
		}

		private void SetInventoryReturnCodeIDImpl(System.Guid? value) {
			SetColumnValue(InventoryReturnCodeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsLocationIDColumn {
			get { return TypedTable.GoodsLocationIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.GoodsLocationID">GoodsLocationID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? GoodsLocationID {
			// Holds the key the Shed navigation property writes, since SetShedImpl targets
			// GoodsLocationIDColumn. Setting GoodsLocationID therefore changes which Shed the Shed
			// getter's relation refers to in the stored column, without raising an event named
			// Shed.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("GoodsLocationID", GetGoodsLocationIDImpl, out c)) return c;
				return GetGoodsLocationIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("GoodsLocationID", value, SetGoodsLocationIDImpl)) SetGoodsLocationIDImpl(value);
			}
		}

		private System.Guid? GetGoodsLocationIDImpl() {
			return (System.Guid?)GetColumnValue(GoodsLocationIDColumn, typeof (System.Guid), true);
		}

		private void SetGoodsLocationIDImpl(System.Guid? value) {
			SetColumnValue(GoodsLocationIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryTimeColumn {
			get { return TypedTable.EntryTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryTime">EntryTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? EntryTime {
			// First of several nullable DateTime columns. A missing value reads as null rather
			// than DateTime.MinValue, because the getter passes true and casts to DateTime?.
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("EntryTime", GetEntryTimeImpl, out c)) return c;
				return GetEntryTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("EntryTime", value, SetEntryTimeImpl)) SetEntryTimeImpl(value);
			}
		}

		private System.DateTime? GetEntryTimeImpl() {
			// The cast to System.DateTime? yields null for a null result and otherwise unboxes the
			// stored DateTime with its Kind unchanged. Nothing here converts between local and UTC
			// time, so the value comes back exactly as it was stored.
			return (System.DateTime?)GetColumnValue(EntryTimeColumn, typeof (System.DateTime), true);
		}

		private void SetEntryTimeImpl(System.DateTime? value) {
			SetColumnValue(EntryTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn LatestPresentationTimeColumn {
			get { return TypedTable.LatestPresentationTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.LatestPresentationTime">LatestPresentationTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? LatestPresentationTime {
			// Another nullable timestamp, read and written the same way as EntryTime. This class
			// does not relate it to EntryTime or AcceptanceTime, so any ordering between them is
			// not enforced here.
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("LatestPresentationTime", GetLatestPresentationTimeImpl, out c)) return c;
				return GetLatestPresentationTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("LatestPresentationTime", value, SetLatestPresentationTimeImpl)) SetLatestPresentationTimeImpl(value);
			}
		}

		private System.DateTime? GetLatestPresentationTimeImpl() {
			return (System.DateTime?)GetColumnValue(LatestPresentationTimeColumn, typeof (System.DateTime), true);
		}

		private void SetLatestPresentationTimeImpl(System.DateTime? value) {
			SetColumnValue(LatestPresentationTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AcceptanceTimeColumn {
			get { return TypedTable.AcceptanceTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.AcceptanceTime">AcceptanceTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? AcceptanceTime {
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("AcceptanceTime", GetAcceptanceTimeImpl, out c)) return c;
				return GetAcceptanceTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("AcceptanceTime", value, SetAcceptanceTimeImpl)) SetAcceptanceTimeImpl(value);
			}
		}

		private System.DateTime? GetAcceptanceTimeImpl() {
			return (System.DateTime?)GetColumnValue(AcceptanceTimeColumn, typeof (System.DateTime), true);
		}

		private void SetAcceptanceTimeImpl(System.DateTime? value) {
			SetColumnValue(AcceptanceTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsLocationCodeColumn {
			get { return TypedTable.GoodsLocationCodeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.GoodsLocationCode">GoodsLocationCode</see> property.
		/// </summary>
		[MaxTextLength(17)]		[DBDataType(typeof (string))]
		public virtual string GoodsLocationCode {
			// The MaxTextLength attribute records a 17-character limit. This setter passes the
			// string to SetColumnValue without trimming or checking its length, so any enforcement
			// of the limit happens outside this method.
			get {
				string c;
				if (GetInterceptor<string>("GoodsLocationCode", GetGoodsLocationCodeImpl, out c)) return c;
				return GetGoodsLocationCodeImpl();
			}
			set {
				if (!SetInterceptor<string>("GoodsLocationCode", value, SetGoodsLocationCodeImpl)) SetGoodsLocationCodeImpl(value);
			}
		}

		private string GetGoodsLocationCodeImpl() {
			return (string)GetColumnValue(GoodsLocationCodeColumn, typeof (string), true);
		}

		private void SetGoodsLocationCodeImpl(string value) {
			SetColumnValue(GoodsLocationCodeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AcceptanceEpuNumberColumn {
			get { return TypedTable.AcceptanceEpuNumberColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.AcceptanceEpuNumber">AcceptanceEpuNumber</see> property.
		/// </summary>
		[MaxTextLength(4)]		[DBDataType(typeof (string))]
		public virtual string AcceptanceEpuNumber {
			// MaxTextLength is 4. The same length appears on EntryEpuNumber,
			// GoodsLocationEpuNumber, InventorySystemIdentity and EntryType.
			get {
				string c;
				if (GetInterceptor<string>("AcceptanceEpuNumber", GetAcceptanceEpuNumberImpl, out c)) return c;
				return GetAcceptanceEpuNumberImpl();
			}
			set {
				if (!SetInterceptor<string>("AcceptanceEpuNumber", value, SetAcceptanceEpuNumberImpl)) SetAcceptanceEpuNumberImpl(value);
			}
		}

		private string GetAcceptanceEpuNumberImpl() {
			return (string)GetColumnValue(AcceptanceEpuNumberColumn, typeof (string), true);
		}

		private void SetAcceptanceEpuNumberImpl(string value) {
			SetColumnValue(AcceptanceEpuNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryEpuNumberColumn {
			get { return TypedTable.EntryEpuNumberColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryEpuNumber">EntryEpuNumber</see> property.
		/// </summary>
		[MaxTextLength(4)]		[DBDataType(typeof (string))]
		public virtual string EntryEpuNumber {
			get {
				string c;
				if (GetInterceptor<string>("EntryEpuNumber", GetEntryEpuNumberImpl, out c)) return c;
				return GetEntryEpuNumberImpl();
			}
			set {
				if (!SetInterceptor<string>("EntryEpuNumber", value, SetEntryEpuNumberImpl)) SetEntryEpuNumberImpl(value);
			}
		}

		private string GetEntryEpuNumberImpl() {
			return (string)GetColumnValue(EntryEpuNumberColumn, typeof (string), true);
		}

		private void SetEntryEpuNumberImpl(string value) {
			SetColumnValue(EntryEpuNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryNumberColumn {
			get { return TypedTable.EntryNumberColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryNumber">EntryNumber</see> property.
		/// </summary>
		[MaxTextLength(7)]		[DBDataType(typeof (string))]
		public virtual string EntryNumber {
			// Stored as text with a limit of 7, so leading zeros in a value such as 0001234
			// survive a round trip, which a numeric column would not preserve.
			get {
				string c;
				if (GetInterceptor<string>("EntryNumber", GetEntryNumberImpl, out c)) return c;
				return GetEntryNumberImpl();
			}
			set {
				if (!SetInterceptor<string>("EntryNumber", value, SetEntryNumberImpl)) SetEntryNumberImpl(value);
			}
		}

		private string GetEntryNumberImpl() {
			return (string)GetColumnValue(EntryNumberColumn, typeof (string), true);
		}

		private void SetEntryNumberImpl(string value) {
			SetColumnValue(EntryNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryVersionNumberColumn {
			get { return TypedTable.EntryVersionNumberColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryVersionNumber">EntryVersionNumber</see> property.
		/// </summary>
		[MaxTextLength(2)]		[DBDataType(typeof (string))]
		public virtual string EntryVersionNumber {
			// A 2-character string, not a number. Ordinal string comparison orders "10" before
			// "9", so callers comparing versions must convert first. The value "09" also stays
			// distinct from "9" when read back.
			get {
				string c;
				if (GetInterceptor<string>("EntryVersionNumber", GetEntryVersionNumberImpl, out c)) return c;
				return GetEntryVersionNumberImpl();
			}
			set {
				if (!SetInterceptor<string>("EntryVersionNumber", value, SetEntryVersionNumberImpl)) SetEntryVersionNumberImpl(value);
			}
		}

		private string GetEntryVersionNumberImpl() {
			return (string)GetColumnValue(EntryVersionNumberColumn, typeof (string), true);
		}

		private void SetEntryVersionNumberImpl(string value) {
			SetColumnValue(EntryVersionNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MrnColumn {
			get { return TypedTable.MrnColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.Mrn">Mrn</see> property.
		/// </summary>
		[MaxTextLength(18)]		[DBDataType(typeof (string))]
		public virtual string Mrn {
			// MaxTextLength of 18 is recorded in the attribute. Like every string column here,
			// null is allowed, since the getter passes true and a null result casts to a null
			// string.
			get {
				string c;
				if (GetInterceptor<string>("Mrn", GetMrnImpl, out c)) return c;
				return GetMrnImpl();
			}
			set {
				if (!SetInterceptor<string>("Mrn", value, SetMrnImpl)) SetMrnImpl(value);
			}
		}

		private string GetMrnImpl() {
			return (string)GetColumnValue(MrnColumn, typeof (string), true);
		}

		private void SetMrnImpl(string value) {
			SetColumnValue(MrnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsValueForDutyColumn {
			get { return TypedTable.CustomsValueForDutyColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.CustomsValueForDuty">CustomsValueForDuty</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? CustomsValueForDuty {
			// Monetary values in this class use Decimal?. A null column reads as null, not 0, so
			// sums must handle null. With lifted operators, 10m + null gives null, not 10m.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("CustomsValueForDuty", GetCustomsValueForDutyImpl, out c)) return c;
				return GetCustomsValueForDutyImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("CustomsValueForDuty", value, SetCustomsValueForDutyImpl)) SetCustomsValueForDutyImpl(value);
			}
		}

		private System.Decimal? GetCustomsValueForDutyImpl() {
			return (System.Decimal?)GetColumnValue(CustomsValueForDutyColumn, typeof (System.Decimal), true);
		}

		private void SetCustomsValueForDutyImpl(System.Decimal? value) {
			SetColumnValue(CustomsValueForDutyColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsDutyPayableColumn {
			get { return TypedTable.CustomsDutyPayableColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.CustomsDutyPayable">CustomsDutyPayable</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? CustomsDutyPayable {
			// Nullable decimal, read and written the same way as CustomsValueForDuty. The class
			// does not derive this value from any other column; it stores only what is assigned.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("CustomsDutyPayable", GetCustomsDutyPayableImpl, out c)) return c;
				return GetCustomsDutyPayableImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("CustomsDutyPayable", value, SetCustomsDutyPayableImpl)) SetCustomsDutyPayableImpl(value);
			}
		}

		private System.Decimal? GetCustomsDutyPayableImpl() {
			return (System.Decimal?)GetColumnValue(CustomsDutyPayableColumn, typeof (System.Decimal), true);
		}

		private void SetCustomsDutyPayableImpl(System.Decimal? value) {
			SetColumnValue(CustomsDutyPayableColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatValueForDutyColumn {
			get { return TypedTable.VatValueForDutyColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatValueForDuty">VatValueForDuty</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? VatValueForDuty {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("VatValueForDuty", GetVatValueForDutyImpl, out c)) return c;
				return GetVatValueForDutyImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("VatValueForDuty", value, SetVatValueForDutyImpl)) SetVatValueForDutyImpl(value);
			}
		}

		private System.Decimal? GetVatValueForDutyImpl() {
			return (System.Decimal?)GetColumnValue(VatValueForDutyColumn, typeof (System.Decimal), true);
		}

		private void SetVatValueForDutyImpl(System.Decimal? value) {
			SetColumnValue(VatValueForDutyColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatPayableColumn {
			get { return TypedTable.VatPayableColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatPayable">VatPayable</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? VatPayable {
			// Stored on its own. This class computes no relation between it and VatValueForDuty or
			// any other amount.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("VatPayable", GetVatPayableImpl, out c)) return c;
				return GetVatPayableImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("VatPayable", value, SetVatPayableImpl)) SetVatPayableImpl(value);
			}
		}

		private System.Decimal? GetVatPayableImpl() {
			return (System.Decimal?)GetColumnValue(VatPayableColumn, typeof (System.Decimal), true);
		}

		private void SetVatPayableImpl(System.Decimal? value) {
			SetColumnValue(VatPayableColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeferedRevenueColumn {
			get { return TypedTable.DeferedRevenueColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DeferedRevenue">DeferedRevenue</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? DeferedRevenue {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("DeferedRevenue", GetDeferedRevenueImpl, out c)) return c;
				return GetDeferedRevenueImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("DeferedRevenue", value, SetDeferedRevenueImpl)) SetDeferedRevenueImpl(value);
			}
		}

		private System.Decimal? GetDeferedRevenueImpl() {
			return (System.Decimal?)GetColumnValue(DeferedRevenueColumn, typeof (System.Decimal), true);
		}

		private void SetDeferedRevenueImpl(System.Decimal? value) {
			SetColumnValue(DeferedRevenueColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ImmediateRevenueColumn {
			get { return TypedTable.ImmediateRevenueColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ImmediateRevenue">ImmediateRevenue</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? ImmediateRevenue {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("ImmediateRevenue", GetImmediateRevenueImpl, out c)) return c;
				return GetImmediateRevenueImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("ImmediateRevenue", value, SetImmediateRevenueImpl)) SetImmediateRevenueImpl(value);
			}
		}

		private System.Decimal? GetImmediateRevenueImpl() {
			return (System.Decimal?)GetColumnValue(ImmediateRevenueColumn, typeof (System.Decimal), true);
		}

		private void SetImmediateRevenueImpl(System.Decimal? value) {
			SetColumnValue(ImmediateRevenueColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RevenuePayableColumn {
			get { return TypedTable.RevenuePayableColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.RevenuePayable">RevenuePayable</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? RevenuePayable {
			// A plain nullable decimal column, whatever its name suggests. The getter does not add
			// up DeferedRevenue and ImmediateRevenue; it returns only what was stored here.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("RevenuePayable", GetRevenuePayableImpl, out c)) return c;
				return GetRevenuePayableImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("RevenuePayable", value, SetRevenuePayableImpl)) SetRevenuePayableImpl(value);
			}
		}

		private System.Decimal? GetRevenuePayableImpl() {
			return (System.Decimal?)GetColumnValue(RevenuePayableColumn, typeof (System.Decimal), true);
		}

		private void SetRevenuePayableImpl(System.Decimal? value) {
			SetColumnValue(RevenuePayableColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DutyPaidColumn {
			get { return TypedTable.DutyPaidColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DutyPaid">DutyPaid</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? DutyPaid {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("DutyPaid", GetDutyPaidImpl, out c)) return c;
				return GetDutyPaidImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("DutyPaid", value, SetDutyPaidImpl)) SetDutyPaidImpl(value);
			}
		}

		private System.Decimal? GetDutyPaidImpl() {
			return (System.Decimal?)GetColumnValue(DutyPaidColumn, typeof (System.Decimal), true);
		}

		private void SetDutyPaidImpl(System.Decimal? value) {
			SetColumnValue(DutyPaidColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatPaidColumn {
			get { return TypedTable.VatPaidColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatPaid">VatPaid</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? VatPaid {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("VatPaid", GetVatPaidImpl, out c)) return c;
				return GetVatPaidImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("VatPaid", value, SetVatPaidImpl)) SetVatPaidImpl(value);
			}
		}

		private System.Decimal? GetVatPaidImpl() {
			return (System.Decimal?)GetColumnValue(VatPaidColumn, typeof (System.Decimal), true);
		}

		private void SetVatPaidImpl(System.Decimal? value) {
			SetColumnValue(VatPaidColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OtherRevenuePaidColumn {
			get { return TypedTable.OtherRevenuePaidColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.OtherRevenuePaid">OtherRevenuePaid</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? OtherRevenuePaid {
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("OtherRevenuePaid", GetOtherRevenuePaidImpl, out c)) return c;
				return GetOtherRevenuePaidImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("OtherRevenuePaid", value, SetOtherRevenuePaidImpl)) SetOtherRevenuePaidImpl(value);
			}
		}

		private System.Decimal? GetOtherRevenuePaidImpl() {
			return (System.Decimal?)GetColumnValue(OtherRevenuePaidColumn, typeof (System.Decimal), true);
		}

		private void SetOtherRevenuePaidImpl(System.Decimal? value) {
			SetColumnValue(OtherRevenuePaidColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TotalRevenuePaidColumn {
			get { return TypedTable.TotalRevenuePaidColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.TotalRevenuePaid">TotalRevenuePaid</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? TotalRevenuePaid {
			// Also stored, not computed. Reading it after setting DutyPaid, VatPaid or
			// OtherRevenuePaid returns the old value unless this column was set too.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("TotalRevenuePaid", GetTotalRevenuePaidImpl, out c)) return c;
				return GetTotalRevenuePaidImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("TotalRevenuePaid", value, SetTotalRevenuePaidImpl)) SetTotalRevenuePaidImpl(value);
			}
		}

		private System.Decimal? GetTotalRevenuePaidImpl() {
			return (System.Decimal?)GetColumnValue(TotalRevenuePaidColumn, typeof (System.Decimal), true);
		}

		private void SetTotalRevenuePaidImpl(System.Decimal? value) {
			SetColumnValue(TotalRevenuePaidColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceTotalColumn {
			get { return TypedTable.InvoiceTotalColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceTotal">InvoiceTotal</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? InvoiceTotal {
			// Decimal amount beside the double-typed InvoiceExchangeRate. C# has no implicit
			// conversion between decimal and double, so combining the two needs an explicit cast,
			// for example (decimal)InvoiceExchangeRate.Value, after checking HasValue on both.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("InvoiceTotal", GetInvoiceTotalImpl, out c)) return c;
				return GetInvoiceTotalImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("InvoiceTotal", value, SetInvoiceTotalImpl)) SetInvoiceTotalImpl(value);
			}
		}

		private System.Decimal? GetInvoiceTotalImpl() {
			return (System.Decimal?)GetColumnValue(InvoiceTotalColumn, typeof (System.Decimal), true);
		}

		private void SetInvoiceTotalImpl(System.Decimal? value) {
			SetColumnValue(InvoiceTotalColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceExchangeRateColumn {
			get { return TypedTable.InvoiceExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceExchangeRate">InvoiceExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? InvoiceExchangeRate {
			// Exchange rates here are System.Double?, unlike the decimal amounts. Reading one back
			// through the double cast gives binary floating-point precision, so a stored 0.1 is
			// not exactly one tenth.
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("InvoiceExchangeRate", GetInvoiceExchangeRateImpl, out c)) return c;
				return GetInvoiceExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("InvoiceExchangeRate", value, SetInvoiceExchangeRateImpl)) SetInvoiceExchangeRateImpl(value);
			}
		}

		private System.Double? GetInvoiceExchangeRateImpl() {
			return (System.Double?)GetColumnValue(InvoiceExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetInvoiceExchangeRateImpl(System.Double? value) {
			SetColumnValue(InvoiceExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarationExchangeRateColumn {
			get { return TypedTable.DeclarationExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DeclarationExchangeRate">DeclarationExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? DeclarationExchangeRate {
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("DeclarationExchangeRate", GetDeclarationExchangeRateImpl, out c)) return c;
				return GetDeclarationExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("DeclarationExchangeRate", value, SetDeclarationExchangeRateImpl)) SetDeclarationExchangeRateImpl(value);
			}
		}

		private System.Double? GetDeclarationExchangeRateImpl() {
			return (System.Double?)GetColumnValue(DeclarationExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetDeclarationExchangeRateImpl(System.Double? value) {
			SetColumnValue(DeclarationExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirTransportCostColumn {
			get { return TypedTable.AirTransportCostColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.AirTransportCost">AirTransportCost</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? AirTransportCost {
			// Decimal amount with no currency link or exchange-rate column of its own in this
			// class.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("AirTransportCost", GetAirTransportCostImpl, out c)) return c;
				return GetAirTransportCostImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("AirTransportCost", value, SetAirTransportCostImpl)) SetAirTransportCostImpl(value);
			}
		}

		private System.Decimal? GetAirTransportCostImpl() {
			return (System.Decimal?)GetColumnValue(AirTransportCostColumn, typeof (System.Decimal), true);
		}

		private void SetAirTransportCostImpl(System.Decimal? value) {
			SetColumnValue(AirTransportCostColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FreightChargeColumn {
			get { return TypedTable.FreightChargeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.FreightCharge">FreightCharge</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? FreightCharge {
			// Amount that pairs by name with FreightChargeCurrency and FreightChargeExchangeRate.
			// All three are stored in separate columns and set independently.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("FreightCharge", GetFreightChargeImpl, out c)) return c;
				return GetFreightChargeImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("FreightCharge", value, SetFreightChargeImpl)) SetFreightChargeImpl(value);
			}
		}

		private System.Decimal? GetFreightChargeImpl() {
			return (System.Decimal?)GetColumnValue(FreightChargeColumn, typeof (System.Decimal), true);
		}

		private void SetFreightChargeImpl(System.Decimal? value) {
			SetColumnValue(FreightChargeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FreightChargeExchangeRateColumn {
			get { return TypedTable.FreightChargeExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.FreightChargeExchangeRate">FreightChargeExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? FreightChargeExchangeRate {
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("FreightChargeExchangeRate", GetFreightChargeExchangeRateImpl, out c)) return c;
				return GetFreightChargeExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("FreightChargeExchangeRate", value, SetFreightChargeExchangeRateImpl)) SetFreightChargeExchangeRateImpl(value);
			}
		}

		private System.Double? GetFreightChargeExchangeRateImpl() {
			return (System.Double?)GetColumnValue(FreightChargeExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetFreightChargeExchangeRateImpl(System.Double? value) {
			SetColumnValue(FreightChargeExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceDiscountColumn {
			get { return TypedTable.InvoiceDiscountColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceDiscount">InvoiceDiscount</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? InvoiceDiscount {
			// Amount paired by name with InvoiceDiscountCurrency and InvoiceDiscountExchangeRate.
			// This class does not subtract it from InvoiceTotal or change InvoiceTotal when it is
			// set.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("InvoiceDiscount", GetInvoiceDiscountImpl, out c)) return c;
				return GetInvoiceDiscountImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("InvoiceDiscount", value, SetInvoiceDiscountImpl)) SetInvoiceDiscountImpl(value);
			}
		}

		private System.Decimal? GetInvoiceDiscountImpl() {
			return (System.Decimal?)GetColumnValue(InvoiceDiscountColumn, typeof (System.Decimal), true);
		}

		private void SetInvoiceDiscountImpl(System.Decimal? value) {
			SetColumnValue(InvoiceDiscountColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InvoiceDiscountExchangeRateColumn {
			get { return TypedTable.InvoiceDiscountExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InvoiceDiscountExchangeRate">InvoiceDiscountExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? InvoiceDiscountExchangeRate {
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("InvoiceDiscountExchangeRate", GetInvoiceDiscountExchangeRateImpl, out c)) return c;
				return GetInvoiceDiscountExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("InvoiceDiscountExchangeRate", value, SetInvoiceDiscountExchangeRateImpl)) SetInvoiceDiscountExchangeRateImpl(value);
			}
		}

		private System.Double? GetInvoiceDiscountExchangeRateImpl() {
			return (System.Double?)GetColumnValue(InvoiceDiscountExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetInvoiceDiscountExchangeRateImpl(System.Double? value) {
			SetColumnValue(InvoiceDiscountExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InsuranceColumn {
			get { return TypedTable.InsuranceColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.Insurance">Insurance</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? Insurance {
			// Amount paired by name with InsuranceCurrency and InsuranceExchangeRate. Setting it
			// leaves InsuranceCurrencyIDColumn unchanged.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("Insurance", GetInsuranceImpl, out c)) return c;
				return GetInsuranceImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("Insurance", value, SetInsuranceImpl)) SetInsuranceImpl(value);
			}
		}

		private System.Decimal? GetInsuranceImpl() {
			return (System.Decimal?)GetColumnValue(InsuranceColumn, typeof (System.Decimal), true);
		}

		private void SetInsuranceImpl(System.Decimal? value) {
			SetColumnValue(InsuranceColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InsuranceExchangeRateColumn {
			get { return TypedTable.InsuranceExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InsuranceExchangeRate">InsuranceExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? InsuranceExchangeRate {
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("InsuranceExchangeRate", GetInsuranceExchangeRateImpl, out c)) return c;
				return GetInsuranceExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("InsuranceExchangeRate", value, SetInsuranceExchangeRateImpl)) SetInsuranceExchangeRateImpl(value);
			}
		}

		private System.Double? GetInsuranceExchangeRateImpl() {
			return (System.Double?)GetColumnValue(InsuranceExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetInsuranceExchangeRateImpl(System.Double? value) {
			SetColumnValue(InsuranceExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OtherChargesColumn {
			get { return TypedTable.OtherChargesColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.OtherCharges">OtherCharges</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? OtherCharges {
			// Amount paired by name with OtherChargesCurrency and OtherChargesExchangeRate.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("OtherCharges", GetOtherChargesImpl, out c)) return c;
				return GetOtherChargesImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("OtherCharges", value, SetOtherChargesImpl)) SetOtherChargesImpl(value);
			}
		}

		private System.Decimal? GetOtherChargesImpl() {
			return (System.Decimal?)GetColumnValue(OtherChargesColumn, typeof (System.Decimal), true);
		}

		private void SetOtherChargesImpl(System.Decimal? value) {
			SetColumnValue(OtherChargesColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OtherChargesExchangeRateColumn {
			get { return TypedTable.OtherChargesExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.OtherChargesExchangeRate">OtherChargesExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? OtherChargesExchangeRate {
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("OtherChargesExchangeRate", GetOtherChargesExchangeRateImpl, out c)) return c;
				return GetOtherChargesExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("OtherChargesExchangeRate", value, SetOtherChargesExchangeRateImpl)) SetOtherChargesExchangeRateImpl(value);
			}
		}

		private System.Double? GetOtherChargesExchangeRateImpl() {
			return (System.Double?)GetColumnValue(OtherChargesExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetOtherChargesExchangeRateImpl(System.Double? value) {
			SetColumnValue(OtherChargesExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatAdjustmentColumn {
			get { return TypedTable.VatAdjustmentColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatAdjustment">VatAdjustment</see> property.
		/// </summary>
		[DBDataType(typeof (System.Decimal))]
		public virtual System.Decimal? VatAdjustment {
			// Decimal adjustment, stored independently of VatPayable and VatPaid.
			get {
				System.Decimal? c;
				if (GetInterceptor<System.Decimal?>("VatAdjustment", GetVatAdjustmentImpl, out c)) return c;
				return GetVatAdjustmentImpl();
			}
			set {
				if (!SetInterceptor<System.Decimal?>("VatAdjustment", value, SetVatAdjustmentImpl)) SetVatAdjustmentImpl(value);
			}
		}

		private System.Decimal? GetVatAdjustmentImpl() {
			return (System.Decimal?)GetColumnValue(VatAdjustmentColumn, typeof (System.Decimal), true);
		}

		private void SetVatAdjustmentImpl(System.Decimal? value) {
			SetColumnValue(VatAdjustmentColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn VatAdjustmentExchangeRateColumn {
			get { return TypedTable.VatAdjustmentExchangeRateColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.VatAdjustmentExchangeRate">VatAdjustmentExchangeRate</see> property.
		/// </summary>
		[DBDataType(typeof (System.Double))]
		public virtual System.Double? VatAdjustmentExchangeRate {
			// Last of the double-typed rate columns. It pairs with VatAdjustment and
			// VatAdjustmentCurrency by name only; nothing here connects them in code.
			get {
				System.Double? c;
				if (GetInterceptor<System.Double?>("VatAdjustmentExchangeRate", GetVatAdjustmentExchangeRateImpl, out c)) return c;
				return GetVatAdjustmentExchangeRateImpl();
			}
			set {
				if (!SetInterceptor<System.Double?>("VatAdjustmentExchangeRate", value, SetVatAdjustmentExchangeRateImpl)) SetVatAdjustmentExchangeRateImpl(value);
			}
		}

		private System.Double? GetVatAdjustmentExchangeRateImpl() {
			return (System.Double?)GetColumnValue(VatAdjustmentExchangeRateColumn, typeof (System.Double), true);
		}

		private void SetVatAdjustmentExchangeRateImpl(System.Double? value) {
			SetColumnValue(VatAdjustmentExchangeRateColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventorySystemIdentityColumn {
			get { return TypedTable.InventorySystemIdentityColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InventorySystemIdentity">InventorySystemIdentity</see> property.
		/// </summary>
		[MaxTextLength(4)]		[DBDataType(typeof (string))]
		public virtual string InventorySystemIdentity {
			get {
				string c;
				if (GetInterceptor<string>("InventorySystemIdentity", GetInventorySystemIdentityImpl, out c)) return c;
				return GetInventorySystemIdentityImpl();
			}
			set {
				if (!SetInterceptor<string>("InventorySystemIdentity", value, SetInventorySystemIdentityImpl)) SetInventorySystemIdentityImpl(value);
			}
		}

		private string GetInventorySystemIdentityImpl() {
			return (string)GetColumnValue(InventorySystemIdentityColumn, typeof (string), true);
		}

		private void SetInventorySystemIdentityImpl(string value) {
			SetColumnValue(InventorySystemIdentityColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SubmittingTurnColumn {
			get { return TypedTable.SubmittingTurnColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.SubmittingTurn">SubmittingTurn</see> property.
		/// </summary>
		[MaxTextLength(12)]		[DBDataType(typeof (string))]
		public virtual string SubmittingTurn {
			// Text column capped at 12 by its attribute, the same cap as UserReference.
			get {
				string c;
				if (GetInterceptor<string>("SubmittingTurn", GetSubmittingTurnImpl, out c)) return c;
				return GetSubmittingTurnImpl();
			}
			set {
				if (!SetInterceptor<string>("SubmittingTurn", value, SetSubmittingTurnImpl)) SetSubmittingTurnImpl(value);
			}
		}

		private string GetSubmittingTurnImpl() {
			return (string)GetColumnValue(SubmittingTurnColumn, typeof (string), true);
		}

		private void SetSubmittingTurnImpl(string value) {
			SetColumnValue(SubmittingTurnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarantTradersIndentityColumn {
			get { return TypedTable.DeclarantTradersIndentityColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DeclarantTradersIndentity">DeclarantTradersIndentity</see> property.
		/// </summary>
		[MaxTextLength(14)]		[DBDataType(typeof (string))]
		public virtual string DeclarantTradersIndentity {
			// String column limited to 14 characters by the attribute. The property name and its
			// column names keep the spelling Indentity, and the EntityColumn string repeats it.
			// Any rename must change all of these together or the name-based lookups will
			// disagree.
			get {
				string c;
				if (GetInterceptor<string>("DeclarantTradersIndentity", GetDeclarantTradersIndentityImpl, out c)) return c;
				return GetDeclarantTradersIndentityImpl();
			}
			set {
				if (!SetInterceptor<string>("DeclarantTradersIndentity", value, SetDeclarantTradersIndentityImpl)) SetDeclarantTradersIndentityImpl(value);
			}
		}

		private string GetDeclarantTradersIndentityImpl() {
			return (string)GetColumnValue(DeclarantTradersIndentityColumn, typeof (string), true);
		}

		private void SetDeclarantTradersIndentityImpl(string value) {
			SetColumnValue(DeclarantTradersIndentityColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ProgressPermissionTimeColumn {
			get { return TypedTable.ProgressPermissionTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ProgressPermissionTime">ProgressPermissionTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? ProgressPermissionTime {
			// Nullable timestamp, read and written like the other DateTime? columns.
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("ProgressPermissionTime", GetProgressPermissionTimeImpl, out c)) return c;
				return GetProgressPermissionTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("ProgressPermissionTime", value, SetProgressPermissionTimeImpl)) SetProgressPermissionTimeImpl(value);
			}
		}

		private System.DateTime? GetProgressPermissionTimeImpl() {
			return (System.DateTime?)GetColumnValue(ProgressPermissionTimeColumn, typeof (System.DateTime), true);
		}

		private void SetProgressPermissionTimeImpl(System.DateTime? value) {
			SetColumnValue(ProgressPermissionTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ReasonColumn {
			get { return TypedTable.ReasonColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.Reason">Reason</see> property.
		/// </summary>
		[MaxTextLength(1073741823)]		[DBDataType(typeof (string))]
		public virtual string Reason {
			// The MaxTextLength here is far larger than any other limit in the class, and
			// ErrorMessage carries the same value. Such text can be long, so code that copies it
			// into a shorter column or field should not assume the small limits used elsewhere.
			get {
				string c;
				if (GetInterceptor<string>("Reason", GetReasonImpl, out c)) return c;
				return GetReasonImpl();
			}
			set {
				if (!SetInterceptor<string>("Reason", value, SetReasonImpl)) SetReasonImpl(value);
			}
		}

		private string GetReasonImpl() {
			return (string)GetColumnValue(ReasonColumn, typeof (string), true);
		}

		private void SetReasonImpl(string value) {
			SetColumnValue(ReasonColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsLocationEpuNumberColumn {
			get { return TypedTable.GoodsLocationEpuNumberColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.GoodsLocationEpuNumber">GoodsLocationEpuNumber</see> property.
		/// </summary>
		[MaxTextLength(4)]		[DBDataType(typeof (string))]
		public virtual string GoodsLocationEpuNumber {
			get {
				string c;
				if (GetInterceptor<string>("GoodsLocationEpuNumber", GetGoodsLocationEpuNumberImpl, out c)) return c;
				return GetGoodsLocationEpuNumberImpl();
			}
			set {
				if (!SetInterceptor<string>("GoodsLocationEpuNumber", value, SetGoodsLocationEpuNumberImpl)) SetGoodsLocationEpuNumberImpl(value);
			}
		}

		private string GetGoodsLocationEpuNumberImpl() {
			return (string)GetColumnValue(GoodsLocationEpuNumberColumn, typeof (string), true);
		}

		private void SetGoodsLocationEpuNumberImpl(string value) {
			SetColumnValue(GoodsLocationEpuNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryTypeColumn {
			get { return TypedTable.EntryTypeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryType">EntryType</see> property.
		/// </summary>
		[MaxTextLength(4)]		[DBDataType(typeof (string))]
		public virtual string EntryType {
			// Short text code, capped at 4 characters.
			get {
				string c;
				if (GetInterceptor<string>("EntryType", GetEntryTypeImpl, out c)) return c;
				return GetEntryTypeImpl();
			}
			set {
				if (!SetInterceptor<string>("EntryType", value, SetEntryTypeImpl)) SetEntryTypeImpl(value);
			}
		}

		private string GetEntryTypeImpl() {
			return (string)GetColumnValue(EntryTypeColumn, typeof (string), true);
		}

		private void SetEntryTypeImpl(string value) {
			SetColumnValue(EntryTypeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryIdentifierColumn {
			get { return TypedTable.EntryIdentifierColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.EntryIdentifier">EntryIdentifier</see> property.
		/// </summary>
		[MaxTextLength(8)]		[DBDataType(typeof (string))]
		public virtual string EntryIdentifier {
			get {
				string c;
				if (GetInterceptor<string>("EntryIdentifier", GetEntryIdentifierImpl, out c)) return c;
				return GetEntryIdentifierImpl();
			}
			set {
				if (!SetInterceptor<string>("EntryIdentifier", value, SetEntryIdentifierImpl)) SetEntryIdentifierImpl(value);
			}
		}

		private string GetEntryIdentifierImpl() {
			return (string)GetColumnValue(EntryIdentifierColumn, typeof (string), true);
		}

		private void SetEntryIdentifierImpl(string value) {
			SetColumnValue(EntryIdentifierColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MovementReferenceColumn {
			get { return TypedTable.MovementReferenceColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.MovementReference">MovementReference</see> property.
		/// </summary>
		[MaxTextLength(25)]		[DBDataType(typeof (string))]
		public virtual string MovementReference {
			// Text capped at 25 characters, the same cap as InventoryConsignmentRef.
			get {
				string c;
				if (GetInterceptor<string>("MovementReference", GetMovementReferenceImpl, out c)) return c;
				return GetMovementReferenceImpl();
			}
			set {
				if (!SetInterceptor<string>("MovementReference", value, SetMovementReferenceImpl)) SetMovementReferenceImpl(value);
			}
		}

		private string GetMovementReferenceImpl() {
			return (string)GetColumnValue(MovementReferenceColumn, typeof (string), true);
		}

		private void SetMovementReferenceImpl(string value) {
			SetColumnValue(MovementReferenceColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErrorMessageColumn {
			get { return TypedTable.ErrorMessageColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ErrorMessage">ErrorMessage</see> property.
		/// </summary>
		[MaxTextLength(1073741823)]		[DBDataType(typeof (string))]
		public virtual string ErrorMessage {
			// Shares the large limit used by Reason. It is a stored string only; nothing in this
			// class sets it when an operation fails.
			get {
				string c;
				if (GetInterceptor<string>("ErrorMessage", GetErrorMessageImpl, out c)) return c;
				return GetErrorMessageImpl();
			}
			set {
				if (!SetInterceptor<string>("ErrorMessage", value, SetErrorMessageImpl)) SetErrorMessageImpl(value);
			}
		}

		private string GetErrorMessageImpl() {
			return (string)GetColumnValue(ErrorMessageColumn, typeof (string), true);
		}

		private void SetErrorMessageImpl(string value) {
			SetColumnValue(ErrorMessageColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn UserReferenceColumn {
			get { return TypedTable.UserReferenceColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.UserReference">UserReference</see> property.
		/// </summary>
		[MaxTextLength(12)]		[DBDataType(typeof (string))]
		public virtual string UserReference {
			get {
				string c;
				if (GetInterceptor<string>("UserReference", GetUserReferenceImpl, out c)) return c;
				return GetUserReferenceImpl();
			}
			set {
				if (!SetInterceptor<string>("UserReference", value, SetUserReferenceImpl)) SetUserReferenceImpl(value);
			}
		}

		private string GetUserReferenceImpl() {
			return (string)GetColumnValue(UserReferenceColumn, typeof (string), true);
		}

		private void SetUserReferenceImpl(string value) {
			SetColumnValue(UserReferenceColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventoryConsignmentRefColumn {
			get { return TypedTable.InventoryConsignmentRefColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.InventoryConsignmentRef">InventoryConsignmentRef</see> property.
		/// </summary>
		[MaxTextLength(25)]		[DBDataType(typeof (string))]
		public virtual string InventoryConsignmentRef {
			get {
				string c;
				if (GetInterceptor<string>("InventoryConsignmentRef", GetInventoryConsignmentRefImpl, out c)) return c;
				return GetInventoryConsignmentRefImpl();
			}
			set {
				if (!SetInterceptor<string>("InventoryConsignmentRef", value, SetInventoryConsignmentRefImpl)) SetInventoryConsignmentRefImpl(value);
			}
		}

		private string GetInventoryConsignmentRefImpl() {
			return (string)GetColumnValue(InventoryConsignmentRefColumn, typeof (string), true);
		}

		private void SetInventoryConsignmentRefImpl(string value) {
			SetColumnValue(InventoryConsignmentRefColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ArrivalTimeColumn {
			get { return TypedTable.ArrivalTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.ArrivalTime">ArrivalTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? ArrivalTime {
			// Nullable timestamp. This class does not require it to come before DepartureTime.
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("ArrivalTime", GetArrivalTimeImpl, out c)) return c;
				return GetArrivalTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("ArrivalTime", value, SetArrivalTimeImpl)) SetArrivalTimeImpl(value);
			}
		}

		private System.DateTime? GetArrivalTimeImpl() {
			return (System.DateTime?)GetColumnValue(ArrivalTimeColumn, typeof (System.DateTime), true);
		}

		private void SetArrivalTimeImpl(System.DateTime? value) {
			SetColumnValue(ArrivalTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DepartureTimeColumn {
			get { return TypedTable.DepartureTimeColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.DepartureTime">DepartureTime</see> property.
		/// </summary>
		[DBDataType(typeof (System.DateTime))]
		public virtual System.DateTime? DepartureTime {
			get {
				System.DateTime? c;
				if (GetInterceptor<System.DateTime?>("DepartureTime", GetDepartureTimeImpl, out c)) return c;
				return GetDepartureTimeImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("DepartureTime", value, SetDepartureTimeImpl)) SetDepartureTimeImpl(value);
			}
		}

		private System.DateTime? GetDepartureTimeImpl() {
			return (System.DateTime?)GetColumnValue(DepartureTimeColumn, typeof (System.DateTime), true);
		}

		private void SetDepartureTimeImpl(System.DateTime? value) {
			SetColumnValue(DepartureTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AmendmentResponseIDColumn {
			get { return TypedTable.AmendmentResponseIDColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.AmendmentResponseID">AmendmentResponseID</see> property.
		/// </summary>
		[DBDataType(typeof (System.Guid))]
		public virtual System.Guid? AmendmentResponseID {
			// The one nullable Guid key column that no navigation property in this class writes.
			// Changing it affects only this column and raises no event from this class.
			get {
				System.Guid? c;
				if (GetInterceptor<System.Guid?>("AmendmentResponseID", GetAmendmentResponseIDImpl, out c)) return c;
				return GetAmendmentResponseIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("AmendmentResponseID", value, SetAmendmentResponseIDImpl)) SetAmendmentResponseIDImpl(value);
			}
		}

		private System.Guid? GetAmendmentResponseIDImpl() {
			return (System.Guid?)GetColumnValue(AmendmentResponseIDColumn, typeof (System.Guid), true);
		}

		private void SetAmendmentResponseIDImpl(System.Guid? value) {
			SetColumnValue(AmendmentResponseIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
		

		/// <summary>
		/// Value of the <see cref="SadAcceptanceResponse.RowVersion">RowVersion</see> property.
		/// </summary>
		[DBDataType(typeof (System.Int32))]
		public virtual System.Int32 RowVersion {
			// Non-nullable Int32 with both getter and setter. It reads with the false flag and a
			// plain int cast, so a missing value would fail the cast instead of returning null.
			get {
				System.Int32 c;
				if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out c)) return c;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}

		private System.Int32 GetRowVersionImpl() {
			// Unboxing requires the stored object to be exactly an Int32. A boxed Int64 or Int16
			// from the column would throw InvalidCastException here, even though the number would
			// fit.
			return (System.Int32)GetColumnValue(RowVersionColumn, typeof (System.Int32), false);
		}

		private void SetRowVersionImpl(System.Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}


	#endregion

	#region Entity columns

		/// <summary>
		/// Static descriptors built once at type initialisation, one per column, each tied to the
		/// SadAcceptanceResponse type and naming its column by string. This one is the only entry
		/// whose fifth argument is true. Its fourth argument is false, as for the other two
		/// non-nullable properties.
		/// </summary>
		public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SadAcceptanceResponseID", typeof (System.Guid), false, true, false, default(DataSourceAccessType));
		/// <summary>
		/// The fourth argument is false here, matching the non-nullable Guid SadResponseID
		/// property. Entries from ReportTypeID on pass true, in step with their nullable property
		/// types.
		/// </summary>
		public static readonly EntityColumn SadResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SadResponseID", typeof (System.Guid), false, false, false, default(DataSourceAccessType));
		/// <summary>
		/// Every entry passes default(DataSourceAccessType), the zero value of that enum, as its
		/// last argument. No column in this list sets a different access type.
		/// </summary>
		public static readonly EntityColumn ReportTypeIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ReportTypeID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "IcsCodeID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryRouteID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn PreviousEntryRouteIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "PreviousEntryRouteID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "StatusOfExportEntryID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatAdjustmentCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustmentCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn OtherChargesCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherChargesCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ResponseCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ResponseCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceDiscountCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscountCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn FreightChargeCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightChargeCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InsuranceCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InsuranceCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DeclarationCurrencyIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarationCurrencyID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn WarehousingResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "WarehousingResponseID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InventoryReturnCodeIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InventoryReturnCodeID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		/// <summary>
		/// The descriptor for the column that also stores the Shed link. Its name string
		/// GoodsLocationID matches the DataColumn used by SetShedImpl.
		/// </summary>
		public static readonly EntityColumn GoodsLocationIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "GoodsLocationID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn LatestPresentationTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "LatestPresentationTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AcceptanceTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		/// <summary>
		/// String columns are declared with typeof(System.String), the same type as the
		/// typeof(string) used in the DBDataType attributes above. The length limits appear only in
		/// the MaxTextLength attributes, not in these descriptors.
		/// </summary>
		public static readonly EntityColumn GoodsLocationCodeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "GoodsLocationCode", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn AcceptanceEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AcceptanceEpuNumber", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryEpuNumber", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryNumber", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryVersionNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryVersionNumber", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn MrnEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Mrn", typeof (System.String), true, false, false, default(DataSourceAccessType));
		/// <summary>
		/// Amount descriptors use System.Decimal and rate descriptors use System.Double, matching
		/// the casts in the matching getters. Changing one side without the other would leave the
		/// descriptor and the getter's cast disagreeing.
		/// </summary>
		public static readonly EntityColumn CustomsValueForDutyEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "CustomsValueForDuty", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CustomsDutyPayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "CustomsDutyPayable", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatValueForDutyEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatValueForDuty", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatPayable", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DeferedRevenueEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeferedRevenue", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ImmediateRevenueEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ImmediateRevenue", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn RevenuePayableEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "RevenuePayable", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DutyPaid", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatPaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatPaid", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn OtherRevenuePaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherRevenuePaid", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn TotalRevenuePaidEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "TotalRevenuePaid", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceTotalEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceTotal", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DeclarationExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarationExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn AirTransportCostEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AirTransportCost", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn FreightChargeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightCharge", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn FreightChargeExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "FreightChargeExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceDiscountEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscount", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InvoiceDiscountExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InvoiceDiscountExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InsuranceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Insurance", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InsuranceExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InsuranceExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn OtherChargesEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherCharges", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn OtherChargesExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "OtherChargesExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatAdjustmentEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustment", typeof (System.Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn VatAdjustmentExchangeRateEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "VatAdjustmentExchangeRate", typeof (System.Double), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InventorySystemIdentityEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InventorySystemIdentity", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn SubmittingTurnEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "SubmittingTurn", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DeclarantTradersIndentityEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DeclarantTradersIndentity", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ProgressPermissionTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ProgressPermissionTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		/// <summary>
		/// Descriptor for a long text column. The EntityColumn constructor gets no length argument,
		/// so the large limit lives only in the property's attribute.
		/// </summary>
		public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "Reason", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn GoodsLocationEpuNumberEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "GoodsLocationEpuNumber", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryTypeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryType", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EntryIdentifierEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "EntryIdentifier", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "MovementReference", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ErrorMessageEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ErrorMessage", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn UserReferenceEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "UserReference", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn InventoryConsignmentRefEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "InventoryConsignmentRef", typeof (System.String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ArrivalTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "ArrivalTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DepartureTimeEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "DepartureTime", typeof (System.DateTime), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "AmendmentResponseID", typeof (System.Guid), true, false, false, default(DataSourceAccessType));
		/// <summary>
		/// Last descriptor, and the third with false as its fourth argument, matching the
		/// non-nullable Int32 RowVersion property and its false GetColumnValue flag.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(SadAcceptanceResponse), "RowVersion", typeof (System.Int32), false, false, false, default(DataSourceAccessType));

	#endregion
}
}
