/*
 * Wraps one row of a DeclarationItemDataTable as a typed entity, exposing its columns as
 * properties and its links to other entities as relation properties. Each entity property follows
 * the same two-step path: it first offers the read or write to GetInterceptor or SetInterceptor
 * under the property's name, and only when that returns false does it call its private Impl
 * method, which works on the column or relation directly. Column access goes through the
 * DataColumn objects of the typed table, so the row must belong to a DeclarationItemDataTable.
 * Relation setters copy the related entity's key into a foreign-key column of this row and then
 * raise PropertyChanged. The static EntityColumn fields at the end describe the same columns,
 * registered against the DeclarationItem type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Linq.Expressions;
	using System.Xml.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// DataRow class for DeclarationItem.
	/// </summary>
	[Serializable]
	public abstract class DeclarationItemDataRow: CYRETIXBusinessObject, IRdbEntity {

		/// <exclude/>
		protected DeclarationItemDataRow(DataRowBuilder pRowBuilder) 
			: base(pRowBuilder) {
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DeclarationItemDataTable TypedTable {
			// The cast throws InvalidCastException if the row's table is not a
			// DeclarationItemDataTable. Every DataColumn property below reads its column through
			// this getter, so all column reads and writes depend on that cast succeeding.
			get { return (DeclarationItemDataTable) base.Table; }
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Static, so a caller can find the table type without holding a row. It returns the
			// same type that TypedTable casts the row's table to.
			return typeof(DeclarationItemDataTable);
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause {
			// At this level it returns an empty string. Being virtual, a derived row type can
			// return its own clause text instead, and whoever reads this property sees that
			// override.
			get { return ""; }
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Returns false here. Being virtual, a derived type can override it to return true;
			// nothing in this class reads it.
			get { return false; }
		}

		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemContainer. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_Container", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Container> Containers {
			// The interception pattern is described once here and holds for every entity property
			// below. GetInterceptor gets the property name, the Impl delegate and an out slot.
			// When it returns true, the getter returns what it put in c. When it returns false,
			// the getter calls the Impl method itself.
			get { 
				ReadOnlyEntityList<Container> c;
				// Example: if an interceptor is registered for "Containers" and reports true, its
				// list is returned and GetContainersImpl is not called from here. It may still
				// call the delegate it was handed. With no interception, the value comes straight
				// from GetContainersImpl.
				if (GetInterceptor<ReadOnlyEntityList<Container>>("Containers", GetContainersImpl, out c)) return c;
				return GetContainersImpl();
			}
		}
		
		private ReadOnlyEntityList<Container> GetContainersImpl() {
			// The Container rows are gathered with GetManagedChildren over the
			// DeclarationItem_Container relation and returned as a ReadOnlyEntityList. This
			// property has no setter, so the list itself cannot be replaced through it.
			return GetManagedChildren<Container>(EntityRelations.DeclarationItem_Container);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemPackage. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_Package", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Package> Packages {
			get { 
				ReadOnlyEntityList<Package> c;
				// The string "Packages" is the key the interceptor sees, so it must stay equal to
				// the property name for a registered interceptor to match this getter.
				if (GetInterceptor<ReadOnlyEntityList<Package>>("Packages", GetPackagesImpl, out c)) return c;
				return GetPackagesImpl();
			}
		}
		
		private ReadOnlyEntityList<Package> GetPackagesImpl() {
			// Same child lookup as Containers, over the DeclarationItem_Package relation; there is
			// no setter here either.
			return GetManagedChildren<Package>(EntityRelations.DeclarationItem_Package);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemPreviousDocument. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_PreviousDocument", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<PreviousDocument> PreviousDocuments {
			get { 
				ReadOnlyEntityList<PreviousDocument> c;
				// The same read-only interception pattern as Containers, keyed by
				// "PreviousDocuments".
				if (GetInterceptor<ReadOnlyEntityList<PreviousDocument>>("PreviousDocuments", GetPreviousDocumentsImpl, out c)) return c;
				return GetPreviousDocumentsImpl();
			}
		}
		
		private ReadOnlyEntityList<PreviousDocument> GetPreviousDocumentsImpl() {
			// The children come from the DeclarationItem_PreviousDocument relation through
			// GetManagedChildren, the same helper that the other seven child-list properties in
			// this class use.
			return GetManagedChildren<PreviousDocument>(EntityRelations.DeclarationItem_PreviousDocument);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkSadHeaderDeclarationItem. An editable property.
		/// </summary>
		[RelationProperty("SadHeader_DeclarationItem", QueryDirection.ParentQuery)]
		public virtual SadHeader SadHeader {
			// The getter and the setter below both pass "SadHeader" as the interception key, so
			// one registration can cover reads and writes of this relation.
			get {
				SadHeader c;
				if (GetInterceptor<SadHeader>("SadHeader", GetSadHeaderImpl, out c)) return c;
				return GetSadHeaderImpl();
			}
			set {
				// The setter pattern holds for every settable property below. SetInterceptor gets
				// the name, the new value and the Impl delegate. If it returns true, this setter
				// does nothing more. If it returns false, SetSadHeaderImpl runs with the value.
				if (!SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl))
					SetSadHeaderImpl(value);
			}
		}
		
		private SadHeader GetSadHeaderImpl() {
			// SadHeader is looked up with GetParent, as is MethodOfPayment. The other
			// single-entity relations in this class use GetChild. Both helpers get the persistence
			// manager's DefaultQueryStrategy, so reading this property needs PersistenceManager to
			// be available.
			return GetParent<SadHeader>(EntityRelations.SadHeader_DeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetSadHeaderImpl(SadHeader value) {
			// A null value clears SadHeaderIDColumn through SetNull. Any other value makes
			// SetColumnValue take the key from the given header's SadHeaderIDColumn. Example:
			// assigning a header whose SadHeaderID is G writes G into this row's
			// SadHeaderIDColumn.
			if (value == null) SetNull(SadHeaderIDColumn);
			else SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			// Raised after either branch, so listeners bound to "SadHeader" hear about both
			// assigning and clearing. Setting the SadHeaderID property directly does not raise
			// this event in this class.
			OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkTaxlineDeclarationItem. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_Taxline", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Taxline> Taxlines {
			get { 
				ReadOnlyEntityList<Taxline> c;
				// Keyed by "Taxlines"; the same read-only interception pattern as the other child
				// lists.
				if (GetInterceptor<ReadOnlyEntityList<Taxline>>("Taxlines", GetTaxlinesImpl, out c)) return c;
				return GetTaxlinesImpl();
			}
		}
		
		private ReadOnlyEntityList<Taxline> GetTaxlinesImpl() {
			// Taxline children are fetched over the DeclarationItem_Taxline relation and handed
			// back as a ReadOnlyEntityList.
			return GetManagedChildren<Taxline>(EntityRelations.DeclarationItem_Taxline);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemPreferenceCode. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_PreferenceCode", QueryDirection.ParentQuery)]
		public virtual PreferenceCode PreferenceCode {
			get {
				PreferenceCode c;
				// The interceptor sees "PreferenceCode". Without interception, the related entity
				// is resolved from the relation and not from any value cached in this class.
				if (GetInterceptor<PreferenceCode>("PreferenceCode", GetPreferenceCodeImpl, out c)) return c;
				return GetPreferenceCodeImpl();
			}
			set {
				if (!SetInterceptor<PreferenceCode>("PreferenceCode", value, SetPreferenceCodeImpl))
					SetPreferenceCodeImpl(value);
			}
		}
		
		private PreferenceCode GetPreferenceCodeImpl() {
			// Resolved with GetChild over the DeclarationItem_PreferenceCode relation and the
			// default query strategy. The link it follows is the key in this row's
			// PreferenceCodeIDColumn, which the setter below writes.
			return GetChild<PreferenceCode>(EntityRelations.DeclarationItem_PreferenceCode, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetPreferenceCodeImpl(PreferenceCode value) {
			// Null clears PreferenceCodeIDColumn. Otherwise the key is copied from the value's own
			// PreferenceCodeIDColumn. PropertyChanged for "PreferenceCode" then fires in both
			// cases.
			if (value == null) SetNull(PreferenceCodeIDColumn);
			else SetColumnValue(PreferenceCodeIDColumn, value, value.PreferenceCodeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("PreferenceCode"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemValuationAdjustment. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_ValuationAdjustment", QueryDirection.ParentQuery)]
		public virtual ValuationAdjustment ValuationAdjustment {
			get {
				ValuationAdjustment c;
				// The same interception path as PreferenceCode, keyed by "ValuationAdjustment".
				if (GetInterceptor<ValuationAdjustment>("ValuationAdjustment", GetValuationAdjustmentImpl, out c)) return c;
				return GetValuationAdjustmentImpl();
			}
			set {
				if (!SetInterceptor<ValuationAdjustment>("ValuationAdjustment", value, SetValuationAdjustmentImpl))
					SetValuationAdjustmentImpl(value);
			}
		}
		
		private ValuationAdjustment GetValuationAdjustmentImpl() {
			// GetChild over DeclarationItem_ValuationAdjustment, with the persistence manager's
			// default query strategy.
			return GetChild<ValuationAdjustment>(EntityRelations.DeclarationItem_ValuationAdjustment, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetValuationAdjustmentImpl(ValuationAdjustment value) {
			// Assigning a ValuationAdjustment stores only its key, taken from its
			// ValuationAdjustmentIDColumn, in this row. Assigning null clears the column. Neither
			// branch touches ValuationAdjustmentPercent, which is a separate column.
			if (value == null) SetNull(ValuationAdjustmentIDColumn);
			else SetColumnValue(ValuationAdjustmentIDColumn, value, value.ValuationAdjustmentIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ValuationAdjustment"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemValuationMethod. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_ValuationMethod", QueryDirection.ParentQuery)]
		public virtual ValuationMethod ValuationMethod {
			get {
				ValuationMethod c;
				// Keyed by "ValuationMethod"; the same get path as the other single-entity
				// relations.
				if (GetInterceptor<ValuationMethod>("ValuationMethod", GetValuationMethodImpl, out c)) return c;
				return GetValuationMethodImpl();
			}
			set {
				if (!SetInterceptor<ValuationMethod>("ValuationMethod", value, SetValuationMethodImpl))
					SetValuationMethodImpl(value);
			}
		}
		
		private ValuationMethod GetValuationMethodImpl() {
			// GetChild over DeclarationItem_ValuationMethod with the default query strategy.
			return GetChild<ValuationMethod>(EntityRelations.DeclarationItem_ValuationMethod, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetValuationMethodImpl(ValuationMethod value) {
			// Null clears ValuationMethodIDColumn. Otherwise the key is copied from
			// value.ValuationMethodIDColumn, and "ValuationMethod" change is then raised.
			if (value == null) SetNull(ValuationMethodIDColumn);
			else SetColumnValue(ValuationMethodIDColumn, value, value.ValuationMethodIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ValuationMethod"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemOriginCountry. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_OriginCountry", QueryDirection.ParentQuery)]
		public virtual Country OriginCountry {
			get {
				Country c;
				// OriginCountry, DestinationCountry and DispatchCountry all hold a Country. They
				// differ only in the relation name, the interception key and the foreign-key
				// column they use.
				if (GetInterceptor<Country>("OriginCountry", GetOriginCountryImpl, out c)) return c;
				return GetOriginCountryImpl();
			}
			set {
				if (!SetInterceptor<Country>("OriginCountry", value, SetOriginCountryImpl))
					SetOriginCountryImpl(value);
			}
		}
		
		private Country GetOriginCountryImpl() {
			// GetChild over DeclarationItem_OriginCountry. Each of the three country properties
			// follows its own relation, so they resolve independently.
			return GetChild<Country>(EntityRelations.DeclarationItem_OriginCountry, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetOriginCountryImpl(Country value) {
			// The key always comes from the country's CountryIDColumn and goes into this row's
			// OriginCountryIDColumn only. Example: setting OriginCountry to a country with key K
			// leaves the destination and dispatch columns unchanged, so one country can fill any
			// mix of the three slots.
			if (value == null) SetNull(OriginCountryIDColumn);
			else SetColumnValue(OriginCountryIDColumn, value, value.CountryIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("OriginCountry"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemDestinationCountry. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_DestinationCountry", QueryDirection.ParentQuery)]
		public virtual Country DestinationCountry {
			get {
				Country c;
				// Keyed by "DestinationCountry", so an interceptor for OriginCountry does not
				// apply here.
				if (GetInterceptor<Country>("DestinationCountry", GetDestinationCountryImpl, out c)) return c;
				return GetDestinationCountryImpl();
			}
			set {
				if (!SetInterceptor<Country>("DestinationCountry", value, SetDestinationCountryImpl))
					SetDestinationCountryImpl(value);
			}
		}
		
		private Country GetDestinationCountryImpl() {
			// GetChild over DeclarationItem_DestinationCountry with the default query strategy.
			return GetChild<Country>(EntityRelations.DeclarationItem_DestinationCountry, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetDestinationCountryImpl(Country value) {
			// Null clears DestinationCountryIDColumn. Otherwise value.CountryIDColumn is copied
			// into it. The event name raised is "DestinationCountry".
			if (value == null) SetNull(DestinationCountryIDColumn);
			else SetColumnValue(DestinationCountryIDColumn, value, value.CountryIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FkDeclarationItemDispatchCountry. An editable property.
		/// </summary>
		[RelationProperty("DeclarationItem_DispatchCountry", QueryDirection.ParentQuery)]
		public virtual Country DispatchCountry {
			get {
				Country c;
				// Keyed by "DispatchCountry"; the third of the three country relations.
				if (GetInterceptor<Country>("DispatchCountry", GetDispatchCountryImpl, out c)) return c;
				return GetDispatchCountryImpl();
			}
			set {
				if (!SetInterceptor<Country>("DispatchCountry", value, SetDispatchCountryImpl))
					SetDispatchCountryImpl(value);
			}
		}
		
		private Country GetDispatchCountryImpl() {
			// GetChild over DeclarationItem_DispatchCountry.
			return GetChild<Country>(EntityRelations.DeclarationItem_DispatchCountry, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetDispatchCountryImpl(Country value) {
			// Writes only DispatchCountryIDColumn, from the given country's CountryIDColumn, or
			// clears it on null. Then it raises "DispatchCountry".
			if (value == null) SetNull(DispatchCountryIDColumn);
			else SetColumnValue(DispatchCountryIDColumn, value, value.CountryIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with FKMethodOfPaymentDeclarationItem. An editable property.
		/// </summary>
		[RelationProperty("MethodOfPayment_DeclarationItem", QueryDirection.ParentQuery)]
		public virtual MethodOfPayment MethodOfPayment {
			get {
				MethodOfPayment c;
				// The interception key is "MethodOfPayment".
				if (GetInterceptor<MethodOfPayment>("MethodOfPayment", GetMethodOfPaymentImpl, out c)) return c;
				return GetMethodOfPaymentImpl();
			}
			set {
				if (!SetInterceptor<MethodOfPayment>("MethodOfPayment", value, SetMethodOfPaymentImpl))
					SetMethodOfPaymentImpl(value);
			}
		}
		
		private MethodOfPayment GetMethodOfPaymentImpl() {
			// Like SadHeader, this relation is read through GetParent rather than GetChild. It
			// uses the MethodOfPayment_DeclarationItem relation.
			return GetParent<MethodOfPayment>(EntityRelations.MethodOfPayment_DeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetMethodOfPaymentImpl(MethodOfPayment value) {
			// Null clears MethodOfPaymentIDColumn. Otherwise the key is copied from
			// value.MethodOfPaymentIDColumn. PropertyChanged follows in both cases.
			if (value == null) SetNull(MethodOfPaymentIDColumn);
			else SetColumnValue(MethodOfPaymentIDColumn, value, value.MethodOfPaymentIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with DeclarationItemDocument. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_DeclarationItemDocument", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<DeclarationItemDocument> DeclarationItemDocuments {
			get { 
				ReadOnlyEntityList<DeclarationItemDocument> c;
				// This list and the three after it are internal, so only code in the same assembly
				// can read them. The four child lists above are public.
				if (GetInterceptor<ReadOnlyEntityList<DeclarationItemDocument>>("DeclarationItemDocuments", GetDeclarationItemDocumentsImpl, out c)) return c;
				return GetDeclarationItemDocumentsImpl();
			}
		}
		
		private ReadOnlyEntityList<DeclarationItemDocument> GetDeclarationItemDocumentsImpl() {
			// DeclarationItemDocument children come from the
			// DeclarationItem_DeclarationItemDocument relation through GetManagedChildren.
			return GetManagedChildren<DeclarationItemDocument>(EntityRelations.DeclarationItem_DeclarationItemDocument);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with DeclarationItemAiStatement. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_DeclarationItemAiStatement", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<DeclarationItemAiStatement> DeclarationItemAiStatements {
			get { 
				ReadOnlyEntityList<DeclarationItemAiStatement> c;
				// Keyed by "DeclarationItemAiStatements"; read-only, with no setter.
				if (GetInterceptor<ReadOnlyEntityList<DeclarationItemAiStatement>>("DeclarationItemAiStatements", GetDeclarationItemAiStatementsImpl, out c)) return c;
				return GetDeclarationItemAiStatementsImpl();
			}
		}
		
		private ReadOnlyEntityList<DeclarationItemAiStatement> GetDeclarationItemAiStatementsImpl() {
			// Children over the DeclarationItem_DeclarationItemAiStatement relation.
			return GetManagedChildren<DeclarationItemAiStatement>(EntityRelations.DeclarationItem_DeclarationItemAiStatement);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with DeclarationItemFecFailure. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_DeclarationItemFecFailure", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<DeclarationItemFecFailure> DeclarationItemFecFailures {
			get { 
				ReadOnlyEntityList<DeclarationItemFecFailure> c;
				// Keyed by "DeclarationItemFecFailures"; read-only and internal.
				if (GetInterceptor<ReadOnlyEntityList<DeclarationItemFecFailure>>("DeclarationItemFecFailures", GetDeclarationItemFecFailuresImpl, out c)) return c;
				return GetDeclarationItemFecFailuresImpl();
			}
		}
		
		private ReadOnlyEntityList<DeclarationItemFecFailure> GetDeclarationItemFecFailuresImpl() {
			// Children over the DeclarationItem_DeclarationItemFecFailure relation.
			return GetManagedChildren<DeclarationItemFecFailure>(EntityRelations.DeclarationItem_DeclarationItemFecFailure);
		}


		/// <exclude/>
		/// <summary>
		/// Define this DataRow's relationship with DeclarationItemParty. A read-only property.
		/// </summary>
		[RelationProperty("DeclarationItem_DeclarationItemParty", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<DeclarationItemParty> DeclarationItemParties {
			get { 
				ReadOnlyEntityList<DeclarationItemParty> c;
				// The key "DeclarationItemParties" is the plural property name, not the type name,
				// and must stay in step with the property.
				if (GetInterceptor<ReadOnlyEntityList<DeclarationItemParty>>("DeclarationItemParties", GetDeclarationItemPartiesImpl, out c)) return c;
				return GetDeclarationItemPartiesImpl();
			}
		}
		
		private ReadOnlyEntityList<DeclarationItemParty> GetDeclarationItemPartiesImpl() {
			// The last child list; it follows the DeclarationItem_DeclarationItemParty relation.
			return GetManagedChildren<DeclarationItemParty>(EntityRelations.DeclarationItem_DeclarationItemParty);
		}


		/// <seealso cref="DeclarationItemDataTable.ItemIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemIDColumn {
			// Like every DataColumn property in this class, this is virtual and reads the column
			// from TypedTable, so a derived type can point a property at a different column
			// object.
			get { return this.TypedTable.ItemIDColumn; }
		}

		/// <summary>
		/// Primary key for table [DEClaration_ITem].
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid ItemID {
			// ItemID has a getter only, so the key column cannot be written through this class's
			// properties.
			get { 
				Guid c;
				if (GetInterceptor<Guid>("ItemID", GetItemIDImpl, out c)) return c;
				return GetItemIDImpl();
			}
		}
		
		private Guid GetItemIDImpl() {
			// The false argument goes with a non-nullable Guid result. The same flag appears in
			// the fourth argument of ItemIDEntityColumn. Across the file, the nullable-typed
			// properties pass true and the non-nullable ones pass false.
			return (Guid) GetColumnValue(ItemIDColumn, typeof(Guid), false);
		}


		/// <seealso cref="DeclarationItemDataTable.SadHeaderIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadHeaderIDColumn {
			// The SadHeader relation setter writes through this same column.
			get { return this.TypedTable.SadHeaderIDColumn; }
		}

		/// <summary>
		/// References SAD_Header
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid SadHeaderID {
			get { 
				Guid c;
				if (GetInterceptor<Guid>("SadHeaderID", GetSadHeaderIDImpl, out c)) return c;
				return GetSadHeaderIDImpl();
			}
			// The interception key is "SadHeaderID", which is separate from "SadHeader".
			// Intercepting one does not cover the other.
			set {
				if (!SetInterceptor<Guid>("SadHeaderID", value, SetSadHeaderIDImpl))
					SetSadHeaderIDImpl(value);
			}
		}
		
		private Guid GetSadHeaderIDImpl() {
			// Read as non-nullable, matching SadHeaderIDEntityColumn, which is marked not
			// nullable.
			return (Guid) GetColumnValue(SadHeaderIDColumn, typeof(Guid), false);
		}
		
		private void SetSadHeaderIDImpl(Guid value) {
			// Writes the raw Guid and raises no PropertyChanged here. Changing the ID this way
			// therefore sends no "SadHeader" event, unlike assigning through the SadHeader
			// property.
			SetColumnValue(SadHeaderIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.OriginCountryIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginCountryIDColumn {
			get { return this.TypedTable.OriginCountryIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? OriginCountryID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("OriginCountryID", GetOriginCountryIDImpl, out c)) return c;
				return GetOriginCountryIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("OriginCountryID", value, SetOriginCountryIDImpl))
					SetOriginCountryIDImpl(value);
			}
		}
		
		private Guid? GetOriginCountryIDImpl() {
			// Passes true and casts to Guid?, so the property type is nullable while the column
			// type given to GetColumnValue stays typeof(Guid).
			return (Guid?) GetColumnValue(OriginCountryIDColumn, typeof(Guid), true);
		}
		
		private void SetOriginCountryIDImpl(Guid? value) {
			// The value may be null. How null is stored is left to SetColumnValue; this setter
			// sends no event of its own.
			SetColumnValue(OriginCountryIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.DispatchCountryIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DispatchCountryIDColumn {
			get { return this.TypedTable.DispatchCountryIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? DispatchCountryID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("DispatchCountryID", GetDispatchCountryIDImpl, out c)) return c;
				return GetDispatchCountryIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("DispatchCountryID", value, SetDispatchCountryIDImpl))
					SetDispatchCountryIDImpl(value);
			}
		}
		
		private Guid? GetDispatchCountryIDImpl() {
			// Same nullable Guid read as OriginCountryID, over DispatchCountryIDColumn.
			return (Guid?) GetColumnValue(DispatchCountryIDColumn, typeof(Guid), true);
		}
		
		private void SetDispatchCountryIDImpl(Guid? value) {
			// The DispatchCountry relation setter writes this same column, so either path changes
			// the stored key.
			SetColumnValue(DispatchCountryIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.DestinationCountryIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationCountryIDColumn {
			get { return this.TypedTable.DestinationCountryIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? DestinationCountryID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("DestinationCountryID", GetDestinationCountryIDImpl, out c)) return c;
				return GetDestinationCountryIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("DestinationCountryID", value, SetDestinationCountryIDImpl))
					SetDestinationCountryIDImpl(value);
			}
		}
		
		private Guid? GetDestinationCountryIDImpl() {
			// Nullable read over DestinationCountryIDColumn.
			return (Guid?) GetColumnValue(DestinationCountryIDColumn, typeof(Guid), true);
		}
		
		private void SetDestinationCountryIDImpl(Guid? value) {
			// A direct write of the destination key, without the "DestinationCountry" event that
			// the relation setter raises.
			SetColumnValue(DestinationCountryIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.MethodOfPaymentIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MethodOfPaymentIDColumn {
			get { return this.TypedTable.MethodOfPaymentIDColumn; }
		}

		/// <summary>
		/// References Method_Of_Payment. Referential integrity maintained by DB.
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? MethodOfPaymentID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("MethodOfPaymentID", GetMethodOfPaymentIDImpl, out c)) return c;
				return GetMethodOfPaymentIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("MethodOfPaymentID", value, SetMethodOfPaymentIDImpl))
					SetMethodOfPaymentIDImpl(value);
			}
		}
		
		private Guid? GetMethodOfPaymentIDImpl() {
			// Nullable read; the column's EntityColumn entry is also marked nullable.
			return (Guid?) GetColumnValue(MethodOfPaymentIDColumn, typeof(Guid), true);
		}
		
		private void SetMethodOfPaymentIDImpl(Guid? value) {
			// Writes the key only. The MethodOfPayment relation getter resolves the entity from
			// this column through GetParent.
			SetColumnValue(MethodOfPaymentIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ValuationAdjustmentIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ValuationAdjustmentIDColumn {
			get { return this.TypedTable.ValuationAdjustmentIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? ValuationAdjustmentID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("ValuationAdjustmentID", GetValuationAdjustmentIDImpl, out c)) return c;
				return GetValuationAdjustmentIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("ValuationAdjustmentID", value, SetValuationAdjustmentIDImpl))
					SetValuationAdjustmentIDImpl(value);
			}
		}
		
		private Guid? GetValuationAdjustmentIDImpl() {
			// Nullable Guid read over ValuationAdjustmentIDColumn.
			return (Guid?) GetColumnValue(ValuationAdjustmentIDColumn, typeof(Guid), true);
		}
		
		private void SetValuationAdjustmentIDImpl(Guid? value) {
			// A direct write of the key column behind the ValuationAdjustment relation.
			SetColumnValue(ValuationAdjustmentIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ValuationMethodIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ValuationMethodIDColumn {
			get { return this.TypedTable.ValuationMethodIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? ValuationMethodID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("ValuationMethodID", GetValuationMethodIDImpl, out c)) return c;
				return GetValuationMethodIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("ValuationMethodID", value, SetValuationMethodIDImpl))
					SetValuationMethodIDImpl(value);
			}
		}
		
		private Guid? GetValuationMethodIDImpl() {
			// Nullable Guid read over ValuationMethodIDColumn.
			return (Guid?) GetColumnValue(ValuationMethodIDColumn, typeof(Guid), true);
		}
		
		private void SetValuationMethodIDImpl(Guid? value) {
			// A direct write of the key column behind the ValuationMethod relation.
			SetColumnValue(ValuationMethodIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.PreferenceCodeIDColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PreferenceCodeIDColumn {
			get { return this.TypedTable.PreferenceCodeIDColumn; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// 
		[DBDataType(typeof(Guid))]
		public virtual Guid? PreferenceCodeID {
			get { 
				Guid? c;
				if (GetInterceptor<Guid?>("PreferenceCodeID", GetPreferenceCodeIDImpl, out c)) return c;
				return GetPreferenceCodeIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("PreferenceCodeID", value, SetPreferenceCodeIDImpl))
					SetPreferenceCodeIDImpl(value);
			}
		}
		
		private Guid? GetPreferenceCodeIDImpl() {
			// Nullable Guid read over PreferenceCodeIDColumn.
			return (Guid?) GetColumnValue(PreferenceCodeIDColumn, typeof(Guid), true);
		}
		
		private void SetPreferenceCodeIDImpl(Guid? value) {
			// A direct write of the key column behind the PreferenceCode relation.
			SetColumnValue(PreferenceCodeIDColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ItemNumberColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemNumberColumn {
			get { return this.TypedTable.ItemNumberColumn; }
		}

		/// <summary>
		/// Item Number
		/// </summary>
		/// 
		[DBDataType(typeof(Int32))]
		public virtual Int32 ItemNumber {
			get { 
				Int32 c;
				if (GetInterceptor<Int32>("ItemNumber", GetItemNumberImpl, out c)) return c;
				return GetItemNumberImpl();
			}
			set {
				if (!SetInterceptor<Int32>("ItemNumber", value, SetItemNumberImpl))
					SetItemNumberImpl(value);
			}
		}
		
		private Int32 GetItemNumberImpl() {
			// ItemNumber is a non-nullable Int32, so it passes false. It is one of the five
			// columns marked not nullable in the EntityColumn list.
			return (Int32) GetColumnValue(ItemNumberColumn, typeof(Int32), false);
		}
		
		private void SetItemNumberImpl(Int32 value) {
			// The value is stored as given. No check on range or uniqueness is made in this
			// setter.
			SetColumnValue(ItemNumberColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.GoodsDescriptionColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsDescriptionColumn {
			get { return this.TypedTable.GoodsDescriptionColumn; }
		}

		/// <summary>
		/// Goods Description
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(280)]
		public virtual String GoodsDescription {
			// GoodsDescription is the only string column read with the nullable flag false. This
			// matches GoodsDescriptionEntityColumn, while the other string columns pass true.
			get { 
				String c;
				if (GetInterceptor<String>("GoodsDescription", GetGoodsDescriptionImpl, out c)) return c;
				return GetGoodsDescriptionImpl();
			}
			set {
				if (!SetInterceptor<String>("GoodsDescription", value, SetGoodsDescriptionImpl))
					SetGoodsDescriptionImpl(value);
			}
		}
		
		private String GetGoodsDescriptionImpl() {
			return (String) GetColumnValue(GoodsDescriptionColumn, typeof(String), false);
		}
		
		private void SetGoodsDescriptionImpl(String value) {
			// The MaxTextLength(280) attribute on the property is not consulted here. The setter
			// passes the string straight to SetColumnValue, so no length check happens in this
			// path.
			SetColumnValue(GoodsDescriptionColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.TaricCommodityCodeColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TaricCommodityCodeColumn {
			get { return this.TypedTable.TaricCommodityCodeColumn; }
		}

		/// <summary>
		/// taric Commodity Code
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(10)]
		public virtual String TaricCommodityCode {
			get { 
				String c;
				if (GetInterceptor<String>("TaricCommodityCode", GetTaricCommodityCodeImpl, out c)) return c;
				return GetTaricCommodityCodeImpl();
			}
			set {
				if (!SetInterceptor<String>("TaricCommodityCode", value, SetTaricCommodityCodeImpl))
					SetTaricCommodityCodeImpl(value);
			}
		}
		
		private String GetTaricCommodityCodeImpl() {
			// A nullable string read. The MaxTextLength(10) on the property is not checked in the
			// getter or the setter.
			return (String) GetColumnValue(TaricCommodityCodeColumn, typeof(String), true);
		}
		
		private void SetTaricCommodityCodeImpl(String value) {
			SetColumnValue(TaricCommodityCodeColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.FirstAdditionalCodeColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FirstAdditionalCodeColumn {
			get { return this.TypedTable.FirstAdditionalCodeColumn; }
		}

		/// <summary>
		/// First Additional Code
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(4)]
		public virtual String FirstAdditionalCode {
			get { 
				String c;
				if (GetInterceptor<String>("FirstAdditionalCode", GetFirstAdditionalCodeImpl, out c)) return c;
				return GetFirstAdditionalCodeImpl();
			}
			set {
				if (!SetInterceptor<String>("FirstAdditionalCode", value, SetFirstAdditionalCodeImpl))
					SetFirstAdditionalCodeImpl(value);
			}
		}
		
		private String GetFirstAdditionalCodeImpl() {
			// A nullable string read over FirstAdditionalCodeColumn; its length attribute is 4.
			return (String) GetColumnValue(FirstAdditionalCodeColumn, typeof(String), true);
		}
		
		private void SetFirstAdditionalCodeImpl(String value) {
			SetColumnValue(FirstAdditionalCodeColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.SecondAdditonalCodeColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SecondAdditonalCodeColumn {
			// The spelling "Additonal" is shared by the column property, the entity property, the
			// interception key and the EntityColumn name. Renaming one without the others would
			// break their match.
			get { return this.TypedTable.SecondAdditonalCodeColumn; }
		}

		/// <summary>
		/// Second Additonal Code
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(4)]
		public virtual String SecondAdditonalCode {
			get { 
				String c;
				if (GetInterceptor<String>("SecondAdditonalCode", GetSecondAdditonalCodeImpl, out c)) return c;
				return GetSecondAdditonalCodeImpl();
			}
			set {
				if (!SetInterceptor<String>("SecondAdditonalCode", value, SetSecondAdditonalCodeImpl))
					SetSecondAdditonalCodeImpl(value);
			}
		}
		
		private String GetSecondAdditonalCodeImpl() {
			// A nullable string read; the length attribute is 4, as for the first additional code.
			return (String) GetColumnValue(SecondAdditonalCodeColumn, typeof(String), true);
		}
		
		private void SetSecondAdditonalCodeImpl(String value) {
			SetColumnValue(SecondAdditonalCodeColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.GrossMassColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GrossMassColumn {
			get { return this.TypedTable.GrossMassColumn; }
		}

		/// <summary>
		/// Gross Mass
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? GrossMass {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("GrossMass", GetGrossMassImpl, out c)) return c;
				return GetGrossMassImpl();
			}
			set {
				if (!SetInterceptor<Double?>("GrossMass", value, SetGrossMassImpl))
					SetGrossMassImpl(value);
			}
		}
		
		private Double? GetGrossMassImpl() {
			// Double columns are read with typeof(Double) and cast to Double?, so a null column
			// comes back as a null value and not as 0.
			return (Double?) GetColumnValue(GrossMassColumn, typeof(Double), true);
		}
		
		private void SetGrossMassImpl(Double? value) {
			SetColumnValue(GrossMassColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.CustomsProcedureCodeColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsProcedureCodeColumn {
			get { return this.TypedTable.CustomsProcedureCodeColumn; }
		}

		/// <summary>
		/// Customs Procedure
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(7)]
		public virtual String CustomsProcedureCode {
			get { 
				String c;
				if (GetInterceptor<String>("CustomsProcedureCode", GetCustomsProcedureCodeImpl, out c)) return c;
				return GetCustomsProcedureCodeImpl();
			}
			set {
				if (!SetInterceptor<String>("CustomsProcedureCode", value, SetCustomsProcedureCodeImpl))
					SetCustomsProcedureCodeImpl(value);
			}
		}
		
		private String GetCustomsProcedureCodeImpl() {
			// A nullable string read; the property carries MaxTextLength(7).
			return (String) GetColumnValue(CustomsProcedureCodeColumn, typeof(String), true);
		}
		
		private void SetCustomsProcedureCodeImpl(String value) {
			SetColumnValue(CustomsProcedureCodeColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.NetMassColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NetMassColumn {
			get { return this.TypedTable.NetMassColumn; }
		}

		/// <summary>
		/// Net Mass
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? NetMass {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("NetMass", GetNetMassImpl, out c)) return c;
				return GetNetMassImpl();
			}
			set {
				if (!SetInterceptor<Double?>("NetMass", value, SetNetMassImpl))
					SetNetMassImpl(value);
			}
		}
		
		private Double? GetNetMassImpl() {
			// A nullable Double read, in the same way as GrossMass. This class makes no comparison
			// between net and gross mass.
			return (Double?) GetColumnValue(NetMassColumn, typeof(Double), true);
		}
		
		private void SetNetMassImpl(Double? value) {
			SetColumnValue(NetMassColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.QuotaOrderNumberColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuotaOrderNumberColumn {
			get { return this.TypedTable.QuotaOrderNumberColumn; }
		}

		/// <summary>
		/// Quota Order Number
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(6)]
		public virtual String QuotaOrderNumber {
			get { 
				String c;
				if (GetInterceptor<String>("QuotaOrderNumber", GetQuotaOrderNumberImpl, out c)) return c;
				return GetQuotaOrderNumberImpl();
			}
			set {
				if (!SetInterceptor<String>("QuotaOrderNumber", value, SetQuotaOrderNumberImpl))
					SetQuotaOrderNumberImpl(value);
			}
		}
		
		private String GetQuotaOrderNumberImpl() {
			// A nullable string read; the property carries MaxTextLength(6).
			return (String) GetColumnValue(QuotaOrderNumberColumn, typeof(String), true);
		}
		
		private void SetQuotaOrderNumberImpl(String value) {
			SetColumnValue(QuotaOrderNumberColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.SupplementaryUnitsColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SupplementaryUnitsColumn {
			get { return this.TypedTable.SupplementaryUnitsColumn; }
		}

		/// <summary>
		/// Supplementary Units
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? SupplementaryUnits {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("SupplementaryUnits", GetSupplementaryUnitsImpl, out c)) return c;
				return GetSupplementaryUnitsImpl();
			}
			set {
				if (!SetInterceptor<Double?>("SupplementaryUnits", value, SetSupplementaryUnitsImpl))
					SetSupplementaryUnitsImpl(value);
			}
		}
		
		private Double? GetSupplementaryUnitsImpl() {
			// A nullable Double read over SupplementaryUnitsColumn.
			return (Double?) GetColumnValue(SupplementaryUnitsColumn, typeof(Double), true);
		}
		
		private void SetSupplementaryUnitsImpl(Double? value) {
			SetColumnValue(SupplementaryUnitsColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ItemPriceColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemPriceColumn {
			get { return this.TypedTable.ItemPriceColumn; }
		}

		/// <summary>
		/// Item Price
		/// </summary>
		/// 
		[DBDataType(typeof(Decimal))]
		public virtual Decimal? ItemPrice {
			get { 
				Decimal? c;
				if (GetInterceptor<Decimal?>("ItemPrice", GetItemPriceImpl, out c)) return c;
				return GetItemPriceImpl();
			}
			set {
				if (!SetInterceptor<Decimal?>("ItemPrice", value, SetItemPriceImpl))
					SetItemPriceImpl(value);
			}
		}
		
		private Decimal? GetItemPriceImpl() {
			// ItemPrice is the only Decimal column, read with typeof(Decimal) and cast to
			// Decimal?. It is not converted to Double.
			return (Decimal?) GetColumnValue(ItemPriceColumn, typeof(Decimal), true);
		}
		
		private void SetItemPriceImpl(Decimal? value) {
			SetColumnValue(ItemPriceColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ThirdQuantityColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ThirdQuantityColumn {
			get { return this.TypedTable.ThirdQuantityColumn; }
		}

		/// <summary>
		/// 47 Third Quantity
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? ThirdQuantity {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("ThirdQuantity", GetThirdQuantityImpl, out c)) return c;
				return GetThirdQuantityImpl();
			}
			set {
				if (!SetInterceptor<Double?>("ThirdQuantity", value, SetThirdQuantityImpl))
					SetThirdQuantityImpl(value);
			}
		}
		
		private Double? GetThirdQuantityImpl() {
			// A nullable Double read over ThirdQuantityColumn.
			return (Double?) GetColumnValue(ThirdQuantityColumn, typeof(Double), true);
		}
		
		private void SetThirdQuantityImpl(Double? value) {
			SetColumnValue(ThirdQuantityColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.ValuationAdjustmentPercentColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ValuationAdjustmentPercentColumn {
			get { return this.TypedTable.ValuationAdjustmentPercentColumn; }
		}

		/// <summary>
		/// 45 Valuation Adjustment
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? ValuationAdjustmentPercent {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("ValuationAdjustmentPercent", GetValuationAdjustmentPercentImpl, out c)) return c;
				return GetValuationAdjustmentPercentImpl();
			}
			set {
				if (!SetInterceptor<Double?>("ValuationAdjustmentPercent", value, SetValuationAdjustmentPercentImpl))
					SetValuationAdjustmentPercentImpl(value);
			}
		}
		
		private Double? GetValuationAdjustmentPercentImpl() {
			// Stored as a Double. This class does not link it to the ValuationAdjustment relation
			// or use it in any calculation.
			return (Double?) GetColumnValue(ValuationAdjustmentPercentColumn, typeof(Double), true);
		}
		
		private void SetValuationAdjustmentPercentImpl(Double? value) {
			SetColumnValue(ValuationAdjustmentPercentColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.StatisticalValueColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn StatisticalValueColumn {
			get { return this.TypedTable.StatisticalValueColumn; }
		}

		/// <summary>
		/// Statistical Value
		/// </summary>
		/// 
		[DBDataType(typeof(Double))]
		public virtual Double? StatisticalValue {
			get { 
				Double? c;
				if (GetInterceptor<Double?>("StatisticalValue", GetStatisticalValueImpl, out c)) return c;
				return GetStatisticalValueImpl();
			}
			set {
				if (!SetInterceptor<Double?>("StatisticalValue", value, SetStatisticalValueImpl))
					SetStatisticalValueImpl(value);
			}
		}
		
		private Double? GetStatisticalValueImpl() {
			// A nullable Double read over StatisticalValueColumn.
			return (Double?) GetColumnValue(StatisticalValueColumn, typeof(Double), true);
		}
		
		private void SetStatisticalValueImpl(Double? value) {
			SetColumnValue(StatisticalValueColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.UNDangerousGoodsColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn UNDangerousGoodsColumn {
			get { return this.TypedTable.UNDangerousGoodsColumn; }
		}

		/// <summary>
		/// U N Dangerous Goods
		/// </summary>
		/// 
		[DBDataType(typeof(String))]
		[MaxTextLength(4)]
		public virtual String UNDangerousGoods {
			get { 
				String c;
				if (GetInterceptor<String>("UNDangerousGoods", GetUNDangerousGoodsImpl, out c)) return c;
				return GetUNDangerousGoodsImpl();
			}
			set {
				if (!SetInterceptor<String>("UNDangerousGoods", value, SetUNDangerousGoodsImpl))
					SetUNDangerousGoodsImpl(value);
			}
		}
		
		private String GetUNDangerousGoodsImpl() {
			// A nullable string read; the property's length attribute is 4.
			return (String) GetColumnValue(UNDangerousGoodsColumn, typeof(String), true);
		}
		
		private void SetUNDangerousGoodsImpl(String value) {
			SetColumnValue(UNDangerousGoodsColumn, value);
		}


		/// <seealso cref="DeclarationItemDataTable.RowVersionColumn"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return this.TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// RowVersion is a non-nullable Int32 with a public setter. Like every other column in this
		/// class, it is read and written only through GetColumnValue and SetColumnValue.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get { 
				Int32 c;
				if (GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out c)) return c;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl))
					SetRowVersionImpl(value);
			}
		}
		
		private Int32 GetRowVersionImpl() {
			return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}
		
		private void SetRowVersionImpl(Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}

		#region EntityColumn

		/// <summary>
		/// Each entry gives the entity type, the property name, the base column type, a nullable
		/// flag that matches the flag passed to GetColumnValue, a flag that is true only here for
		/// ItemID (the column documented as the primary key), a third flag that is false
		/// everywhere, and ReadWrite access.
		/// </summary>
		public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "ItemID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// For nullable properties such as Guid?, the type given is still typeof(Guid); nullability
		/// is carried by the fourth argument, set to true here.
		/// </summary>
		public static readonly EntityColumn OriginCountryIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "OriginCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "DispatchCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "DestinationCountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn MethodOfPaymentIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "MethodOfPaymentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ValuationAdjustmentIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "ValuationAdjustmentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ValuationMethodIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "ValuationMethodID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PreferenceCodeIDEntityColumn = new EntityColumn(typeof(DeclarationItem), "PreferenceCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// ItemNumber is marked not nullable, matching the false flag in GetItemNumberImpl.
		/// </summary>
		public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(DeclarationItem), "ItemNumber", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The one string column marked not nullable, consistent with GetGoodsDescriptionImpl.
		/// </summary>
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(DeclarationItem), "GoodsDescription", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TaricCommodityCodeEntityColumn = new EntityColumn(typeof(DeclarationItem), "TaricCommodityCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn FirstAdditionalCodeEntityColumn = new EntityColumn(typeof(DeclarationItem), "FirstAdditionalCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SecondAdditonalCodeEntityColumn = new EntityColumn(typeof(DeclarationItem), "SecondAdditonalCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GrossMassEntityColumn = new EntityColumn(typeof(DeclarationItem), "GrossMass", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsProcedureCodeEntityColumn = new EntityColumn(typeof(DeclarationItem), "CustomsProcedureCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NetMassEntityColumn = new EntityColumn(typeof(DeclarationItem), "NetMass", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn QuotaOrderNumberEntityColumn = new EntityColumn(typeof(DeclarationItem), "QuotaOrderNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SupplementaryUnitsEntityColumn = new EntityColumn(typeof(DeclarationItem), "SupplementaryUnits", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Registered as typeof(Decimal), matching the Decimal read in GetItemPriceImpl.
		/// </summary>
		public static readonly EntityColumn ItemPriceEntityColumn = new EntityColumn(typeof(DeclarationItem), "ItemPrice", typeof(Decimal), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ThirdQuantityEntityColumn = new EntityColumn(typeof(DeclarationItem), "ThirdQuantity", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ValuationAdjustmentPercentEntityColumn = new EntityColumn(typeof(DeclarationItem), "ValuationAdjustmentPercent", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StatisticalValueEntityColumn = new EntityColumn(typeof(DeclarationItem), "StatisticalValue", typeof(Double), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn UNDangerousGoodsEntityColumn = new EntityColumn(typeof(DeclarationItem), "UNDangerousGoods", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The last column entry. RowVersion is not nullable and has ReadWrite access, like the
		/// other twenty-four entries in this list.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DeclarationItem), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion
	}
}
