/*
 * Defines the typed columns and parent relations of a removal response row: its own ID, its parent
 * removal, an entry number, an optional customs status link with separate status text, and an
 * optional entry date. Reads go through GetInterceptor and fall back to private Impl methods that
 * read through TypedTable, so the row must sit in a RemovalResponseDataTable. Writes go through
 * SetInterceptor the same way. The Removal and CustomsStatus relation setters write the parent's
 * key into RemovalID or CustomsStatusID, so a key property and its relation property change the
 * same column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// The EntityColumn fields below register their columns under typeof(RemovalResponse) rather
	/// than this abstract type.
	/// </summary>
	[global::System.Serializable()]
	public abstract class RemovalResponseDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected RemovalResponseDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Untyped Parts

		/// <summary>
		/// Hides the base TypedTable with a typed cast. The explicit cast throws
		/// InvalidCastException if the row's Table is another table type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new RemovalResponseDataTable TypedTable
    {
			get { return (RemovalResponseDataTable) this.Table; }
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() { return typeof(RemovalResponseDataTable); }

		/// <summary>
		/// These virtual defaults add no extra WHERE text and force no DISTINCT; a derived row can
		/// override either one.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause { get { return ""; } }
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct { get { return false; } }

		#endregion
		#region Relations

		[RelationProperty("Removal_RemovalResponse", QueryDirection.ParentQuery)]
		public virtual Removal Removal { 
			// A value supplied by the interceptor is returned as is; otherwise the parent removal
			// is fetched with the default query strategy.
			get { Removal retVal; return this.GetInterceptor("Removal", GetRemovalImpl, out retVal) ? retVal : GetRemovalImpl(); }
			set { if (!this.SetInterceptor("Removal", value, SetRemovalImpl)) SetRemovalImpl(value); }
		}
		private Removal GetRemovalImpl() {
   		return this.GetParent<Removal>(
        	EntityRelations.Removal_RemovalResponse, 
         	PersistenceManager.DefaultQueryStrategy);
   	}
		private void SetRemovalImpl(Removal value) {
      // A null removal clears RemovalID through SetNull. Otherwise the parent's RemovalIDColumn
      // value is written into this row's RemovalID column.
      if (value == null)
         this.SetNull(RemovalIDColumn);
      else
        SetColumnValue(RemovalIDColumn, value, value.RemovalIDColumn);
  		// The relation setter raises this under the name Removal. Setting RemovalID directly only
  		// calls SetColumnValue.
  		OnPropertyChanged(new PropertyChangedEventArgs("Removal"));
    }
		[RelationProperty("CustomsStatus_RemovalResponse", QueryDirection.ParentQuery)]
		public virtual CustomsStatus CustomsStatus { 
			get { CustomsStatus retVal; return this.GetInterceptor("CustomsStatus", GetCustomsStatusImpl, out retVal) ? retVal : GetCustomsStatusImpl(); }
			set { if (!this.SetInterceptor("CustomsStatus", value, SetCustomsStatusImpl)) SetCustomsStatusImpl(value); }
		}
		private CustomsStatus GetCustomsStatusImpl() {
   		return this.GetParent<CustomsStatus>(
        	EntityRelations.CustomsStatus_RemovalResponse, 
         	PersistenceManager.DefaultQueryStrategy);
   	}
		/// <summary>
		/// Clearing the link leaves CustomsStatusID empty, which the nullable Guid? property below
		/// can report as null.
		/// </summary>
		private void SetCustomsStatusImpl(CustomsStatus value) {
      if (value == null)
         this.SetNull(CustomsStatusIDColumn);
      else
        SetColumnValue(CustomsStatusIDColumn, value, value.CustomsStatusIDColumn);
  		OnPropertyChanged(new PropertyChangedEventArgs("CustomsStatus"));
    }
		#endregion
		#region RemovalResponseID
		/// <summary>
		/// This is the only column in this row whose second flag is true, and the only one whose
		/// property has no setter.
		/// </summary>
		public static readonly EntityColumn RemovalResponseIDEntityColumn = new EntityColumn(typeof(RemovalResponse), "RemovalResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RemovalResponseIDColumn { 
			get { return TypedTable.RemovalResponseIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid RemovalResponseID {
			// There is no setter, so the value is only what the row already holds.
			get { Guid retVal; return this.GetInterceptor("RemovalResponseID", GetRemovalResponseIDImpl, out retVal) ? retVal : GetRemovalResponseIDImpl(); }
		}
		private Guid GetRemovalResponseIDImpl() {
			return (Guid) this.GetColumnValue(RemovalResponseIDColumn, typeof(Guid), false);
		}

		#endregion
		#region RemovalID
		/// <summary>
		/// Its first flag is false, like RemovalResponseID's, and the getter below reads it as a
		/// non-nullable Guid.
		/// </summary>
		public static readonly EntityColumn RemovalIDEntityColumn = new EntityColumn(typeof(RemovalResponse), "RemovalID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RemovalIDColumn { 
			get { return TypedTable.RemovalIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid RemovalID {
			get { Guid retVal; return this.GetInterceptor("RemovalID", GetRemovalIDImpl, out retVal) ? retVal : GetRemovalIDImpl(); }
			// This writes the same column as the Removal setter, but takes the key directly
			// instead of a parent object.
			set { if (!this.SetInterceptor("RemovalID", value, SetRemovalIDImpl)) SetRemovalIDImpl(value); }
		}
		private Guid GetRemovalIDImpl() {
			return (Guid) this.GetColumnValue(RemovalIDColumn, typeof(Guid), false);
		}
		private void SetRemovalIDImpl(Guid value) {
			this.SetColumnValue(RemovalIDColumn, value);
		}

		#endregion
		#region EntryNumber
		/// <summary>
		/// The first flag is true here, matching the getter that reads the string with its nullable
		/// argument set to true.
		/// </summary>
		public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(RemovalResponse), "EntryNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EntryNumberColumn { 
			get { return TypedTable.EntryNumberColumn; }
		}
		
		/// <summary>
		/// The 10-character limit is only declared as an attribute; SetEntryNumberImpl passes the
		/// value to SetColumnValue unchanged.
		/// </summary>
		[MaxTextLength(10)]
		[DBDataType(typeof(String))]
		public virtual String EntryNumber {
			get { String retVal; return this.GetInterceptor("EntryNumber", GetEntryNumberImpl, out retVal) ? retVal : GetEntryNumberImpl(); }
			set { if (!this.SetInterceptor("EntryNumber", value, SetEntryNumberImpl)) SetEntryNumberImpl(value); }
		}
		private String GetEntryNumberImpl() {
			return (String) this.GetColumnValue(EntryNumberColumn, typeof(String), true);
		}
		private void SetEntryNumberImpl(String value) {
			this.SetColumnValue(EntryNumberColumn, value);
		}

		#endregion
		#region CustomsStatusID
		/// <summary>
		/// A nullable link column: its first flag is true, which matches the Guid? property and the
		/// null branch of the CustomsStatus setter.
		/// </summary>
		public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(RemovalResponse), "CustomsStatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusIDColumn { 
			get { return TypedTable.CustomsStatusIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? CustomsStatusID {
			// Returns Guid?, so a row with no status link gives null.
			get { Guid? retVal; return this.GetInterceptor("CustomsStatusID", GetCustomsStatusIDImpl, out retVal) ? retVal : GetCustomsStatusIDImpl(); }
			set { if (!this.SetInterceptor("CustomsStatusID", value, SetCustomsStatusIDImpl)) SetCustomsStatusIDImpl(value); }
		}
		private Guid? GetCustomsStatusIDImpl() {
			// Passes typeof(Guid) with true and casts to Guid?. DateOfEntry uses the same nullable
			// read pattern.
			return (Guid?) this.GetColumnValue(CustomsStatusIDColumn, typeof(Guid), true);
		}
		private void SetCustomsStatusIDImpl(Guid? value) {
			this.SetColumnValue(CustomsStatusIDColumn, value);
		}

		#endregion
		#region CustomsStatusText
		public static readonly EntityColumn CustomsStatusTextEntityColumn = new EntityColumn(typeof(RemovalResponse), "CustomsStatusText", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusTextColumn { 
			get { return TypedTable.CustomsStatusTextColumn; }
		}
		
		/// <summary>
		/// The text is stored apart from CustomsStatusID, and nothing in this class keeps the two
		/// in step; the 70-character limit is attribute-only, as with EntryNumber.
		/// </summary>
		[MaxTextLength(70)]
		[DBDataType(typeof(String))]
		public virtual String CustomsStatusText {
			get { String retVal; return this.GetInterceptor("CustomsStatusText", GetCustomsStatusTextImpl, out retVal) ? retVal : GetCustomsStatusTextImpl(); }
			set { if (!this.SetInterceptor("CustomsStatusText", value, SetCustomsStatusTextImpl)) SetCustomsStatusTextImpl(value); }
		}
		private String GetCustomsStatusTextImpl() {
			return (String) this.GetColumnValue(CustomsStatusTextColumn, typeof(String), true);
		}
		private void SetCustomsStatusTextImpl(String value) {
			this.SetColumnValue(CustomsStatusTextColumn, value);
		}

		#endregion
		#region DateOfEntry
		/// <summary>
		/// Its first flag is true, matching the DateTime? property below.
		/// </summary>
		public static readonly EntityColumn DateOfEntryEntityColumn = new EntityColumn(typeof(RemovalResponse), "DateOfEntry", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DateOfEntryColumn { 
			get { return TypedTable.DateOfEntryColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? DateOfEntry {
			get { DateTime? retVal; return this.GetInterceptor("DateOfEntry", GetDateOfEntryImpl, out retVal) ? retVal : GetDateOfEntryImpl(); }
			set { if (!this.SetInterceptor("DateOfEntry", value, SetDateOfEntryImpl)) SetDateOfEntryImpl(value); }
		}
		private DateTime? GetDateOfEntryImpl() {
			// Follows the nullable pattern of CustomsStatusID: it reads with typeof(DateTime) and
			// true, then casts to DateTime?.
			return (DateTime?) this.GetColumnValue(DateOfEntryColumn, typeof(DateTime), true);
		}
		private void SetDateOfEntryImpl(DateTime? value) {
			this.SetColumnValue(DateOfEntryColumn, value);
		}
		#endregion
	}
}
