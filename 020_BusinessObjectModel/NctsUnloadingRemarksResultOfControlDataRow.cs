/*
 * Maps one result-of-control row onto typed properties; the row has two parents, an
 * NctsUnloadingRemarksHeader and an NctsResultsOfControl. Each parent has a relation property that
 * reads through a named entity relation and writes the matching foreign key column, beside Guid
 * properties that read and write those keys directly. Getters and setters first go through
 * GetInterceptor and SetInterceptor, and run their private Impl methods only when those calls
 * return false. The abstract row class holds all of this logic; the sealed
 * NctsUnloadingRemarksResultOfControl at the end adds only constructors, so the data table can
 * build rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
// Class: NctsUnloadingRemarksResultOfControl

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	public abstract class NctsUnloadingRemarksResultOfControlDataRow : CYRETIXBusinessObject, IRdbEntity {
	
		//EntityColumn fields
		public static readonly EntityColumn NctsUnloadingRemarksResultOfControlIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksResultOfControl), "NctsUnloadingRemarksResultOfControlID", typeof(Guid), false, true, false);
		public static readonly EntityColumn NctsUnloadingRemarksHeaderIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksResultOfControl), "NctsUnloadingRemarksHeaderID", typeof(Guid), false, false, false);
		public static readonly EntityColumn NctsResultsOfControlIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksResultOfControl), "NctsResultsOfControlID", typeof(Guid), false, false, false);
	
		//Initialize from builder
		protected NctsUnloadingRemarksResultOfControlDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		/// Casts base.Table; every column property goes through this cast, so a row in a table of
		/// another type throws InvalidCastException on its first column access.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsUnloadingRemarksResultOfControlDataTable TypedTable {
			get {return (NctsUnloadingRemarksResultOfControlDataTable)base.Table;}}
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NctsUnloadingRemarksResultOfControlDataTable);}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";}}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;}}

		/// <summary>
		/// Finds the parent NctsResultsOfControl through the named relation with the persistence
		/// manager's default query strategy. When the interceptor supplies the value instead, the
		/// lookup does not run.
		/// </summary>
		[RelationProperty("NctsResultsOfControl_NctsUnloadingRemarksResultOfControl", QueryDirection.ParentQuery)]
		public virtual NctsResultsOfControl NctsResultsOfControl {
			get {
				NctsResultsOfControl gotValue;
				if (GetInterceptor("NctsResultsOfControl", delegate { return GetNctsResultsOfControlImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsResultsOfControlImpl();
			}
			set {
				if (!SetInterceptor("NctsResultsOfControl", value, delegate(NctsResultsOfControl setValue) { SetNctsResultsOfControlImpl(setValue);})) {
					SetNctsResultsOfControlImpl(value);
				}
			}}
		private NctsResultsOfControl GetNctsResultsOfControlImpl() {
			return (GetParent<NctsResultsOfControl>(EntityRelations.NctsResultsOfControl_NctsUnloadingRemarksResultOfControl, base.PersistenceManager.DefaultQueryStrategy));}
		/// <summary>
		/// A non-null parent has its own NctsResultsOfControlIDColumn value copied into this row's
		/// key, and null calls SetNull on the key. PropertyChanged is then raised under the
		/// relation name in both cases.
		/// </summary>
		private void SetNctsResultsOfControlImpl(NctsResultsOfControl value) {
			if (value != null) {
				SetColumnValue(NctsResultsOfControlIDColumn, value, value.NctsResultsOfControlIDColumn);
			} else {
				SetNull(NctsResultsOfControlIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("NctsResultsOfControl"));}

		/// <summary>
		/// Follows the same pattern as NctsResultsOfControl, for the header parent. The two
		/// relation setters are independent, so each key is set or cleared on its own.
		/// </summary>
		[RelationProperty("NctsUnloadingRemarksHeader_NctsUnloadingRemarksResultOfControl", QueryDirection.ParentQuery)]
		public virtual NctsUnloadingRemarksHeader NctsUnloadingRemarksHeader {
			get {
				NctsUnloadingRemarksHeader gotValue;
				if (GetInterceptor("NctsUnloadingRemarksHeader", delegate { return GetNctsUnloadingRemarksHeaderImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksHeaderImpl();
			}
			set {
				if (!SetInterceptor("NctsUnloadingRemarksHeader", value, delegate(NctsUnloadingRemarksHeader setValue) { SetNctsUnloadingRemarksHeaderImpl(setValue);})) {
					SetNctsUnloadingRemarksHeaderImpl(value);
				}
			}}
		private NctsUnloadingRemarksHeader GetNctsUnloadingRemarksHeaderImpl() {
			return (GetParent<NctsUnloadingRemarksHeader>(EntityRelations.NctsUnloadingRemarksHeader_NctsUnloadingRemarksResultOfControl, base.PersistenceManager.DefaultQueryStrategy));}
		private void SetNctsUnloadingRemarksHeaderImpl(NctsUnloadingRemarksHeader value) {
			if (value != null) {
				SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value, value.NctsUnloadingRemarksHeaderIDColumn);
			} else {
				SetNull(NctsUnloadingRemarksHeaderIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksHeader"));}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsUnloadingRemarksResultOfControlIDColumn {
			get {
				return TypedTable.NctsUnloadingRemarksResultOfControlIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksResultOfControlID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsUnloadingRemarksResultOfControlID", delegate { return GetNctsUnloadingRemarksResultOfControlIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksResultOfControlIDImpl();
			}
		}
		private Guid GetNctsUnloadingRemarksResultOfControlIDImpl() {
			return (Guid)GetColumnValue(NctsUnloadingRemarksResultOfControlIDColumn, typeof(Guid), false);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsUnloadingRemarksHeaderIDColumn {
			get {
				return TypedTable.NctsUnloadingRemarksHeaderIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsUnloadingRemarksHeaderID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsUnloadingRemarksHeaderID", delegate { return GetNctsUnloadingRemarksHeaderIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsUnloadingRemarksHeaderIDImpl();
			}
			set {
				if (!SetInterceptor("NctsUnloadingRemarksHeaderID", value, delegate(Guid setValue) { SetNctsUnloadingRemarksHeaderIDImpl(setValue);})) {
					SetNctsUnloadingRemarksHeaderIDImpl(value);
				}
			}}
		private Guid GetNctsUnloadingRemarksHeaderIDImpl() {
			return (Guid)GetColumnValue(NctsUnloadingRemarksHeaderIDColumn, typeof(Guid), false);}
		private void SetNctsUnloadingRemarksHeaderIDImpl(Guid value) {
			SetColumnValue(NctsUnloadingRemarksHeaderIDColumn, value);}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsResultsOfControlIDColumn {
			get {
				return TypedTable.NctsResultsOfControlIDColumn;}}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsResultsOfControlID {
			get {
				Guid gotValue;
				if (GetInterceptor("NctsResultsOfControlID", delegate { return GetNctsResultsOfControlIDImpl(); }, out gotValue)) {return gotValue;}
				return GetNctsResultsOfControlIDImpl();
			}
			set {
				if (!SetInterceptor("NctsResultsOfControlID", value, delegate(Guid setValue) { SetNctsResultsOfControlIDImpl(setValue);})) {
					SetNctsResultsOfControlIDImpl(value);
				}
			}}
		private Guid GetNctsResultsOfControlIDImpl() {
			return (Guid)GetColumnValue(NctsResultsOfControlIDColumn, typeof(Guid), false);}
		private void SetNctsResultsOfControlIDImpl(Guid value) {
			SetColumnValue(NctsResultsOfControlIDColumn, value);}

	}
	/// <summary>
	/// This is the sealed concrete row type that the data table's NewRowFromBuilder creates. The
	/// public constructor passes the DataRowBuilder up the base chain, and the private
	/// parameterless one chains to it with a null builder.
	/// </summary>
	[Serializable]
	public sealed class NctsUnloadingRemarksResultOfControl : NctsUnloadingRemarksResultOfControlDataRow {
		//Sealed constructors
		private NctsUnloadingRemarksResultOfControl() : this(null) {}
		public NctsUnloadingRemarksResultOfControl (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
	}
}
