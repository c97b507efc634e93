/*
 * Maps one row of the produced-document table onto typed properties. Each scalar property reads
 * and writes a column of the row's NctsUnloadingRemarksProducedDocumentDataTable through
 * TypedTable. The NctsUnloadingRemarksItem property finds the parent row through a named entity
 * relation and stores that parent's key in NctsUnloadingRemarksItemID. Every getter first lets
 * GetInterceptor supply the value and falls back to its private Impl method only when that call
 * returns false. Every setter likewise runs its Impl directly only when SetInterceptor returns
 * false. The static EntityColumn fields describe the same five columns, by name and CLR type, as
 * per-type metadata.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
// Class: NctsUnloadingRemarksProducedDocument

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The class is abstract; the data table's NewRowFromBuilder creates rows of
	/// NctsUnloadingRemarksProducedDocument, the type that every EntityColumn below is registered
	/// against.
	/// </summary>
	[Serializable]
	public abstract class NctsUnloadingRemarksProducedDocumentDataRow : CYRETIXBusinessObject, IRdbEntity {
	
		//EntityColumn fields
		public static readonly EntityColumn NctsUnloadingRemarksPrpducedDocumentIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksProducedDocument), "NctsUnloadingRemarksPrpducedDocumentID", typeof(Guid), false, true, false);
		public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksProducedDocument), "NctsUnloadingRemarksItemID", typeof(Guid), false, false, false);
		public static readonly EntityColumn NctsProducedDocumentTypeIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksProducedDocument), "NctsProducedDocumentTypeID", typeof(Guid), false, false, false);
		public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksProducedDocument), "Reference", typeof(string), false, false, false);
		public static readonly EntityColumn OtherInformationEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksProducedDocument), "OtherInformation", typeof(string), true, false, false);
	
		//Initialize from builder
		protected NctsUnloadingRemarksProducedDocumentDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		/// Casts the base DataTable to the generated table type; every column property below goes
		/// through this cast, so a row attached to a table of any other type throws
		/// InvalidCastException on its first column access.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new NctsUnloadingRemarksProducedDocumentDataTable TypedTable {
			get {return (NctsUnloadingRemarksProducedDocumentDataTable)base.Table;}}
	
		/// <summary>
		/// It is static and hides the base member with new, so which method runs depends on the
		/// type the caller names; it returns the same table type that TypedTable casts to.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NctsUnloadingRemarksProducedDocumentDataTable);}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";}}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;}}

		/// <summary>
		/// This is parent navigation: the getter looks the item up through the named relation with
		/// the persistence manager's default query strategy, and the setter writes only this row's
		/// foreign key column.
		/// </summary>
		[RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksProducedDocument", QueryDirection.ParentQuery)]
		public virtual NctsUnloadingRemarksItem NctsUnloadingRemarksItem {
			get {
				NctsUnloadingRemarksItem gotValue;
				// A true return means the interceptor has already filled gotValue, so the relation
				// lookup below is skipped; the delegate hands the interceptor the same lookup to
				// call itself.
				if (GetInterceptor("NctsUnloadingRemarksItem", delegate { return GetNctsUnloadingRemarksItemImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksItemImpl();
			}
			set {
				// The Impl runs here only when SetInterceptor returns false; when it returns true,
				// the write is left to the interceptor, which receives the Impl as a delegate.
				if (!SetInterceptor("NctsUnloadingRemarksItem", value, delegate(NctsUnloadingRemarksItem setValue) { SetNctsUnloadingRemarksItemImpl(setValue);})) {
					SetNctsUnloadingRemarksItemImpl(value);
				}
			}}
		private NctsUnloadingRemarksItem GetNctsUnloadingRemarksItemImpl() {
			return (GetParent<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksProducedDocument, base.PersistenceManager.DefaultQueryStrategy));}
		private void SetNctsUnloadingRemarksItemImpl(NctsUnloadingRemarksItem value) {
			// A non-null item has its key taken from its own NctsUnloadingRemarksItemIDColumn and
			// written into this row's foreign key; null clears that key with SetNull.
			if (value != null) {
				SetColumnValue(NctsUnloadingRemarksItemIDColumn, value, value.NctsUnloadingRemarksItemIDColumn);
			} else {
				SetNull(NctsUnloadingRemarksItemIDColumn);
			}
			// This runs after either branch and is raised under the relation name rather than the
			// key name, so bindings to the relation property see the change.
			OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksItem"));}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsUnloadingRemarksPrpducedDocumentIDColumn {
			get {
				return TypedTable.NctsUnloadingRemarksPrpducedDocumentIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksPrpducedDocumentID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsUnloadingRemarksPrpducedDocumentID", delegate { return GetNctsUnloadingRemarksPrpducedDocumentIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksPrpducedDocumentIDImpl();
			}
		}
		private Guid GetNctsUnloadingRemarksPrpducedDocumentIDImpl() {
			// Every Guid getter in this class passes false as the third argument; only the
			// OtherInformation getter passes true.
			return (Guid)GetColumnValue(NctsUnloadingRemarksPrpducedDocumentIDColumn, typeof(Guid), false);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsUnloadingRemarksItemIDColumn {
			get {
				return TypedTable.NctsUnloadingRemarksItemIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksItemID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsUnloadingRemarksItemID", delegate { return GetNctsUnloadingRemarksItemIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksItemIDImpl();
			}
			set {
				if (!SetInterceptor("NctsUnloadingRemarksItemID", value, delegate(Guid setValue) { SetNctsUnloadingRemarksItemIDImpl(setValue);})) {
					SetNctsUnloadingRemarksItemIDImpl(value);
				}
			}}
		private Guid GetNctsUnloadingRemarksItemIDImpl() {
			return (Guid)GetColumnValue(NctsUnloadingRemarksItemIDColumn, typeof(Guid), false);}
		private void SetNctsUnloadingRemarksItemIDImpl(Guid value) {
			SetColumnValue(NctsUnloadingRemarksItemIDColumn, value);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsProducedDocumentTypeIDColumn {
			get {
				return TypedTable.NctsProducedDocumentTypeIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsProducedDocumentTypeID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsProducedDocumentTypeID", delegate { return GetNctsProducedDocumentTypeIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsProducedDocumentTypeIDImpl();
			}
			set {
				if (!SetInterceptor("NctsProducedDocumentTypeID", value, delegate(Guid setValue) { SetNctsProducedDocumentTypeIDImpl(setValue);})) {
					SetNctsProducedDocumentTypeIDImpl(value);
				}
			}}
		private Guid GetNctsProducedDocumentTypeIDImpl() {
			return (Guid)GetColumnValue(NctsProducedDocumentTypeIDColumn, typeof(Guid), false);}
		private void SetNctsProducedDocumentTypeIDImpl(Guid value) {
			SetColumnValue(NctsProducedDocumentTypeIDColumn, value);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ReferenceColumn {
			get {
				return TypedTable.ReferenceColumn;}}
		/// <summary>
		/// MaxTextLength(35) records the limit as an attribute; the setter passes the string to
		/// SetColumnValue without checking its length in this class.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(35)]
		public virtual string Reference {
			get {
				string gotValue;
				if (GetInterceptor("Reference", delegate { return GetReferenceImpl(); }, out gotValue)) {return gotValue;}
				return GetReferenceImpl();
			}
			set {
				if (!SetInterceptor("Reference", value, delegate(string setValue) { SetReferenceImpl(setValue);})) {
					SetReferenceImpl(value);
				}
			}}
		private string GetReferenceImpl() {
			return (string)GetColumnValue(ReferenceColumn, typeof(string), false);}
		private void SetReferenceImpl(string value) {
			SetColumnValue(ReferenceColumn, value);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OtherInformationColumn {
			get {
				return TypedTable.OtherInformationColumn;}}
		/// <summary>
		/// Follows the same pattern as Reference, with a 26-character limit attribute; this is the
		/// one getter that passes true to GetColumnValue, which matches the true fourth argument of
		/// OtherInformationEntityColumn.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(26)]
		public virtual string OtherInformation {
			get {
				string gotValue;
				if (GetInterceptor("OtherInformation", delegate { return GetOtherInformationImpl(); }, out gotValue)) {return gotValue;}
				return GetOtherInformationImpl();
			}
			set {
				if (!SetInterceptor("OtherInformation", value, delegate(string setValue) { SetOtherInformationImpl(setValue);})) {
					SetOtherInformationImpl(value);
				}
			}}
		private string GetOtherInformationImpl() {
			return (string)GetColumnValue(OtherInformationColumn, typeof(string), true);}
		private void SetOtherInformationImpl(string value) {
			SetColumnValue(OtherInformationColumn, value);}

	}
}
