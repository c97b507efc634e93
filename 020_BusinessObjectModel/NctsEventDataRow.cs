/*
 * Defines the typed column and relation accessors for an NCTS event row stored in
 * NctsEventDataTable. Every property follows one pattern. The getter first offers the read to
 * GetInterceptor and returns its value when it reports a hit; otherwise it reads the column or
 * relation directly. The setter falls back to its Impl method only when SetInterceptor does not
 * take the write. Parent relations (arrival, country) are set by copying the parent's key into the
 * matching foreign key column, while child relations (incident, transhipment) are read-only.
 * Static EntityColumn descriptors give each column its name and type.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.ComponentModel;
 
    using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;


    /// <summary>
    /// Represents a strongly named DataRow class.
	/// </summary>
    [Serializable()]
	public abstract class NctsEventDataRow : CYRETIXBusinessObject, IRdbEntity {
		protected NctsEventDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
	
		/// <summary>
		/// Gets the typed table.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsEventDataTable TypedTable {
			get {
			    // Casts the row's table to the typed table, so a row attached to a different table
			    // type would throw InvalidCastException here; every column accessor below goes
			    // through this cast.
			    return (NctsEventDataTable)((DataRow)this).Table;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(NctsEventDataTable);
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				// Returns an empty string by default and is virtual, so a derived row can supply a
				// filter.
				return "";
			}
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		[RelationProperty("NctsArrival_NctsEvent", QueryDirection.ParentQuery)]
		public virtual NctsArrival NctsArrival {
			get {
				NctsArrival inst;
				// A true return from GetInterceptor means it has produced the value in inst; the
				// lambda lets it run the real lookup itself.
				if (GetInterceptor("NctsArrival", () => GetNctsArrivalImpl(), out inst)) return inst;
				return GetNctsArrivalImpl();
			}
			set {
				// A false return from SetInterceptor means the write was not handled, so the
				// direct setter runs.
				if (!SetInterceptor("NctsArrival", value, SetNctsArrivalImpl)) SetNctsArrivalImpl(value);
			}
		}

		private NctsArrival GetNctsArrivalImpl() {
			// Finds the parent through the NctsArrival_NctsEvent relation, using the persistence
			// manager's default query strategy.
			return GetParent<NctsArrival>(EntityRelations.NctsArrival_NctsEvent, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsArrivalImpl(NctsArrival value) {
			// A null arrival clears the foreign key; otherwise the value in the arrival's own
			// ArrivalID column is copied into this row's ArrivalID column.
			if ((value == null)) {
				SetNull(this.ArrivalIDColumn);
			}
			else {
				SetColumnValue(ArrivalIDColumn, value, value.ArrivalIDColumn);
			}
			// Raised in both branches, so clearing the parent notifies listeners just as setting
			// it does.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsArrival"));
		}

		[RelationProperty("Country_NctsEvent", QueryDirection.ParentQuery)]
		public virtual Country Country {
			get {
				Country inst;
				if (GetInterceptor("Country", () => GetCountryImpl(), out inst)) return inst;
				return GetCountryImpl();
			}
			set {
				if (!SetInterceptor("Country", value, SetCountryImpl)) SetCountryImpl(value);
			}
		}

		private Country GetCountryImpl() {
			return GetParent<Country>(EntityRelations.Country_NctsEvent, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value) {
			// Uses the same scheme as the arrival: CountryID takes the country's key, or is set to
			// null when the country is null.
			if ((value == null)) {
				SetNull(this.CountryIDColumn);
			}
			else {
				SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
		}

		/// <summary>
		/// Has no setter, so the child can only be read here; it is found through the
		/// NctsEvent_NctsIncident relation with the default query strategy.
		/// </summary>
		[RelationProperty("NctsEvent_NctsIncident", QueryDirection.ChildQuery)]
		public virtual NctsIncident NctsIncident {
			get {
				NctsIncident inst;
				if (GetInterceptor("NctsIncident", () => GetNctsIncidentImpl(), out inst)) return inst;
				return GetNctsIncidentImpl();
			}
		}

		private NctsIncident GetNctsIncidentImpl() {
			return GetChild<NctsIncident>(EntityRelations.NctsEvent_NctsIncident, this.PersistenceManager.DefaultQueryStrategy);
		}

		[RelationProperty("NctsEvent_NctsTranshipment", QueryDirection.ChildQuery)]
		public virtual NctsTranshipment NctsTranshipment {
			get {
				NctsTranshipment inst;
				if (GetInterceptor("NctsTranshipment", () => GetNctsTranshipmentImpl(), out inst)) return inst;
				return GetNctsTranshipmentImpl();
			}
		}

		private NctsTranshipment GetNctsTranshipmentImpl() {
			return GetChild<NctsTranshipment>(EntityRelations.NctsEvent_NctsTranshipment, this.PersistenceManager.DefaultQueryStrategy);
		}
	
		#region properties

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EventIDColumn {
			get {
				return this.TypedTable.EventIDColumn;
			}
		}

		/// <summary>
		/// Has no setter, so the key is never assigned through this class.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid EventID {
			get {
				Guid inst;
				if (GetInterceptor("EventID", () => GetEventIDImpl(), out inst)) return inst;
				return GetEventIDImpl();
			}
		}

		private Guid GetEventIDImpl() {
			// The third argument is false for every property with a non-nullable type and true
			// only for IsAlreadyInNcts, whose getter returns bool?.
			return (Guid) GetColumnValue(EventIDColumn, typeof(Guid), false);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ArrivalIDColumn {
			get {
				return this.TypedTable.ArrivalIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ArrivalID {
			get {
				Guid inst;
				if (GetInterceptor("ArrivalID", () => GetArrivalIDImpl(), out inst)) return inst;
				return GetArrivalIDImpl();
			}
			set {
				if (!SetInterceptor("ArrivalID", value, SetArrivalIDImpl)) SetArrivalIDImpl(value);
			}
		}

		private Guid GetArrivalIDImpl() {
			return (Guid) GetColumnValue(ArrivalIDColumn, typeof(Guid), false);
		}

		private void SetArrivalIDImpl(Guid value) {
			SetColumnValue(ArrivalIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CountryIDColumn {
			get {
				return this.TypedTable.CountryIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid CountryID {
			get {
				Guid inst;
				if (GetInterceptor("CountryID", () => GetCountryIDImpl(), out inst)) return inst;
				return GetCountryIDImpl();
			}
			set {
				if (!SetInterceptor("CountryID", value, SetCountryIDImpl)) SetCountryIDImpl(value);
			}
		}

		private Guid GetCountryIDImpl() {
			return (Guid) GetColumnValue(CountryIDColumn, typeof(Guid), false);
		}

		private void SetCountryIDImpl(Guid value) {
			SetColumnValue(CountryIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PlaceColumn {
			get {
				return this.TypedTable.PlaceColumn;
			}
		}

		/// <summary>
		/// MaxTextLength limits Place to 35 characters.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string Place {
			get {
				string inst;
				if (GetInterceptor("Place", () => GetPlaceImpl(), out inst)) return inst;
				return GetPlaceImpl();
			}
			set {
				if (!SetInterceptor("Place", value, SetPlaceImpl)) SetPlaceImpl(value);
			}
		}

		private string GetPlaceImpl() {
			return (string) GetColumnValue(PlaceColumn, typeof(string), false);
		}

		private void SetPlaceImpl(string value) {
			SetColumnValue(PlaceColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsAlreadyInNctsColumn {
			get {
				return this.TypedTable.IsAlreadyInNctsColumn;
			}
		}

		[DBDataType(typeof(bool))]
		public virtual bool? IsAlreadyInNcts {
			get {
				bool? inst;
				if (GetInterceptor("IsAlreadyInNcts", () => GetIsAlreadyInNctsImpl(), out inst)) return inst;
				return GetIsAlreadyInNctsImpl();
			}
			set {
				if (!SetInterceptor("IsAlreadyInNcts", value, SetIsAlreadyInNctsImpl)) SetIsAlreadyInNctsImpl(value);
			}
		}

		private bool? GetIsAlreadyInNctsImpl() {
			// Read with the nullable flag set, matching the bool? result, so an unset value can
			// come back as null.
			return (bool?) GetColumnValue(IsAlreadyInNctsColumn, typeof(bool), true);
		}

		private void SetIsAlreadyInNctsImpl(bool? value) {
			SetColumnValue(IsAlreadyInNctsColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemNumberColumn {
			get {
				return this.TypedTable.ItemNumberColumn;
			}
		}

		[DBDataType(typeof(int))]
		public virtual int ItemNumber {
			get {
				int inst;
				if (GetInterceptor("ItemNumber", () => GetItemNumberImpl(), out inst)) return inst;
				return GetItemNumberImpl();
			}
			set {
				if (!SetInterceptor("ItemNumber", value, SetItemNumberImpl)) SetItemNumberImpl(value);
			}
		}

		private int GetItemNumberImpl() {
			return (int) GetColumnValue(ItemNumberColumn, typeof(int), false);
		}

		private void SetItemNumberImpl(int value) {
			SetColumnValue(ItemNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// RowVersion is the table's concurrency column; NctsEventDataTable.UpdateTableMappingInfo
		/// sets how its stored value is written on update.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int inst;
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out inst)) return inst;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}

		private int GetRowVersionImpl() {
			return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion properties

		/// <summary>
		/// Descriptors for the seven columns. The fourth argument is true only for IsAlreadyInNcts,
		/// matching its nullable property, and the fifth is true only for EventID.
		/// </summary>
		public static readonly EntityColumn EventIDEntityColumn = new EntityColumn(typeof(NctsEvent), "EventID", typeof(Guid), false, true, false);
		public static readonly EntityColumn ArrivalIDEntityColumn = new EntityColumn(typeof(NctsEvent), "ArrivalID", typeof(Guid), false, false, false);
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(NctsEvent), "CountryID", typeof(Guid), false, false, false);
		public static readonly EntityColumn PlaceEntityColumn = new EntityColumn(typeof(NctsEvent), "Place", typeof(string), false, false, false);
		public static readonly EntityColumn IsAlreadyInNctsEntityColumn = new EntityColumn(typeof(NctsEvent), "IsAlreadyInNcts", typeof(bool), true, false, false);
		public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(NctsEvent), "ItemNumber", typeof(int), false, false, false);
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsEvent), "RowVersion", typeof(int), false, false, false);
	}
}
