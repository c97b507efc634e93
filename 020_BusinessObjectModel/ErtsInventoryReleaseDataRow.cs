/*
 * Gives typed access to the columns of one inventory release row in ErtsInventoryReleaseDataTable,
 * which it reaches through TypedTable. Each public property first hands the call to GetInterceptor
 * or SetInterceptor, passing the property name and a delegate to its private Impl method. The
 * property calls the Impl itself only when the interceptor reports that it did not handle the
 * call. Two parent relations, to a receipt and to a release note, are read with GetParent and
 * written through their foreign key columns. Each of those foreign keys also has a plain Guid
 * property of its own. Static EntityColumn fields describe the same seven columns again, with
 * flags per column.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
 /// <summary>
 /// Abstract, so an instance always comes from a derived type; it declares no instance fields, so
 /// all row state lives in the column values.
 /// </summary>
 [Serializable]
public abstract class ErtsInventoryReleaseDataRow : CYRETIXBusinessObject, IRdbEntity
{
  /// <summary>
  /// Only forwards the DataRowBuilder to the base constructor and sets up nothing of its own.
  /// </summary>
  protected ErtsInventoryReleaseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

	#region TypedTable.

	///<summary>
	// Gets the associated typed table object.
	////</summary>
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public new ErtsInventoryReleaseDataTable TypedTable
	{
		get
		{
			// The cast throws InvalidCastException if the row sits in any other table type; every
			// column accessor below reaches its DataColumn through here.
			return (ErtsInventoryReleaseDataTable)base.Table;
		}
	}
	#endregion

	#region GetTableType

	/// <summary>
	/// Gets the <see cref="System.Type"/> of the Table associated with this row type
	/// </summary>
	/// <returns>Type</returns>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static new Type GetTableType()
	{
		// Static, so the table type can be found without a row instance; new hides the base class
		// member rather than overriding it.
		return typeof(ErtsInventoryReleaseDataTable);
	}

	#endregion

	#region SqlWhereClause

	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual string SqlWhereClause
	{
		// The base supplies no clause text; being virtual, a derived type may override it to
		// supply its own.
		get { return ""; }
	}
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual bool ForceSqlDistinct
	{
		get
		{
			// Defaults to false; like SqlWhereClause it is virtual, so a derived type can change
			// it.
			return false;
		}
	}

	#endregion
	#region ErtsInventoryReceipt

	/// <summary>
	/// Parent reference along the named relation; the real work is done by
	/// GetErtsInventoryReceiptImpl and SetErtsInventoryReceiptImpl.
	/// </summary>
	[RelationProperty("ErtsInventoryReceipt_ErtsInventoryRelease",
		QueryDirection.ParentQuery)]
	public virtual ErtsInventoryReceipt ErtsInventoryReceipt
	{
		get
		{
			ErtsInventoryReceipt result;
			// GetInterceptor returns true when it has produced the value, possibly by calling the
			// delegate; on false the getter calls the Impl directly.
			if (GetInterceptor
				<ErtsInventoryReceipt>("ErtsInventoryReceipt",
				delegate() { return GetErtsInventoryReceiptImpl(); }, out result)) return result;
			return GetErtsInventoryReceiptImpl();
		}
		set
		{
			// The column is only written through the Impl, so an interceptor that returns true
			// without calling the delegate leaves the row unchanged.
			if (!SetInterceptor<ErtsInventoryReceipt>("ErtsInventoryReceipt", value,
				delegate(ErtsInventoryReceipt newValue) { SetErtsInventoryReceiptImpl(newValue); }))
             SetErtsInventoryReceiptImpl(value);
		}
	}

	private ErtsInventoryReceipt GetErtsInventoryReceiptImpl()
	{
		// Resolves the parent through the relation using the persistence manager's default query
		// strategy instead of reading the foreign key column.
		return GetParent<ErtsInventoryReceipt>(EntityRelations.ErtsInventoryReceipt_ErtsInventoryRelease, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetErtsInventoryReceiptImpl(ErtsInventoryReceipt value)
	{
		// If value is null, clear the foreign key
		if (value == null)
		{
			// A null parent clears the foreign key column instead of dereferencing value.
			SetNull(ErtsInventoryReceiptIDColumn);
		}
		else
		{
			// Assigning to the parent will cause foreign key to be changed when SaveChanges it called.
			SetColumnValue(ErtsInventoryReceiptIDColumn, (Entity)value, value.ErtsInventoryReceiptIDColumn);
		}
		// Raised after either branch, so listeners hear of a cleared parent as well as a new one;
		// the event names the relation property, not the ID column.
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventoryReceipt"));
		}
	#endregion
	#region ErtsReleaseNote

	/// <summary>
	/// Same pattern as ErtsInventoryReceipt, against the release note relation and the
	/// ErtsReleaseNoteID column.
	/// </summary>
	[RelationProperty("ErtsReleaseNote_ErtsInventoryRelease",
		QueryDirection.ParentQuery)]
	public virtual ErtsReleaseNote ErtsReleaseNote
	{
		get
		{
			ErtsReleaseNote result;
			if (GetInterceptor
				<ErtsReleaseNote>("ErtsReleaseNote",
				delegate() { return GetErtsReleaseNoteImpl(); }, out result)) return result;
			return GetErtsReleaseNoteImpl();
		}
		set
		{
			if (!SetInterceptor<ErtsReleaseNote>("ErtsReleaseNote", value,
				delegate(ErtsReleaseNote newValue) { SetErtsReleaseNoteImpl(newValue); }))
             SetErtsReleaseNoteImpl(value);
		}
	}

	private ErtsReleaseNote GetErtsReleaseNoteImpl()
	{
		// Like the receipt lookup, this uses the relation and the default query strategy rather
		// than the raw key.
		return GetParent<ErtsReleaseNote>(EntityRelations.ErtsReleaseNote_ErtsInventoryRelease, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetErtsReleaseNoteImpl(ErtsReleaseNote value)
	{
		// If value is null, clear the foreign key
		if (value == null)
		{
			// Clearing the parent nulls the key column; the ErtsReleaseNoteID getter casts that
			// column to a non-nullable Guid.
			SetNull(ErtsReleaseNoteIDColumn);
		}
		else
		{
			// Assigning to the parent will cause foreign key to be changed when SaveChanges it called.
			SetColumnValue(ErtsReleaseNoteIDColumn, (Entity)value, value.ErtsReleaseNoteIDColumn);
		}
		// Both the null and non-null paths notify under the name ErtsReleaseNote.
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsReleaseNote"));
		}
	#endregion
	#region ErtsInventoryReleaseID Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ErtsInventoryReleaseIDColumn
	{ 
		get 
		{ 
			// Comes from the typed table, so a row in a table of another type fails here with the
			// TypedTable cast.
			return TypedTable.ErtsInventoryReleaseIDColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Guid
    /// </summary>
	[DBDataType(typeof(Guid))]
	public virtual Guid ErtsInventoryReleaseID
	{
		get
		{
			Guid result;
			if (GetInterceptor
				<Guid>("ErtsInventoryReleaseID",
				delegate() { return GetErtsInventoryReleaseIDImpl(); }, out result)) return result;
			return GetErtsInventoryReleaseIDImpl();
		}
	}
	private Guid GetErtsInventoryReleaseIDImpl()
	{
		// The third argument is false here and true for the three nullable properties; the cast
		// unboxes, so the returned object must be a boxed Guid.
		return ((Guid)GetColumnValue(ErtsInventoryReleaseIDColumn, typeof(Guid), false));
	}

	#endregion

	#region ErtsReleaseNoteID Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ErtsReleaseNoteIDColumn
	{ 
		get 
		{ 
			return TypedTable.ErtsReleaseNoteIDColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Guid
    /// </summary>
	[DBDataType(typeof(Guid))]
	public virtual Guid ErtsReleaseNoteID
	{
		get
		{
			Guid result;
			if (GetInterceptor
				<Guid>("ErtsReleaseNoteID",
				delegate() { return GetErtsReleaseNoteIDImpl(); }, out result)) return result;
			return GetErtsReleaseNoteIDImpl();
		}
		set
		{
			// Writes the foreign key Guid directly, while the ErtsReleaseNote property writes the
			// same column through the parent entity.
			if (!SetInterceptor<Guid>("ErtsReleaseNoteID", value,
				delegate(Guid newValue) { SetErtsReleaseNoteIDImpl(newValue); }))
             SetErtsReleaseNoteIDImpl(value);
		}
	}
	private Guid GetErtsReleaseNoteIDImpl()
	{
		return ((Guid)GetColumnValue(ErtsReleaseNoteIDColumn, typeof(Guid), false));
	}
	private void SetErtsReleaseNoteIDImpl(Guid value)
	{
		// Only stores the value; unlike SetErtsReleaseNoteImpl, it raises no PropertyChanged of
		// its own.
		SetColumnValue(ErtsReleaseNoteIDColumn, value);
	}

	#endregion

	#region ErtsInventoryReceiptID Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ErtsInventoryReceiptIDColumn
	{ 
		get 
		{ 
			return TypedTable.ErtsInventoryReceiptIDColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Guid
    /// </summary>
	[DBDataType(typeof(Guid))]
	public virtual Guid ErtsInventoryReceiptID
	{
		get
		{
			Guid result;
			if (GetInterceptor
				<Guid>("ErtsInventoryReceiptID",
				delegate() { return GetErtsInventoryReceiptIDImpl(); }, out result)) return result;
			return GetErtsInventoryReceiptIDImpl();
		}
		set
		{
			// Second way to set the receipt key; ErtsInventoryReceipt changes this same column
			// through the parent entity.
			if (!SetInterceptor<Guid>("ErtsInventoryReceiptID", value,
				delegate(Guid newValue) { SetErtsInventoryReceiptIDImpl(newValue); }))
             SetErtsInventoryReceiptIDImpl(value);
		}
	}
	private Guid GetErtsInventoryReceiptIDImpl()
	{
		return ((Guid)GetColumnValue(ErtsInventoryReceiptIDColumn, typeof(Guid), false));
	}
	private void SetErtsInventoryReceiptIDImpl(Guid value)
	{
		// Stores the raw Guid with no PropertyChanged call here, unlike
		// SetErtsInventoryReceiptImpl.
		SetColumnValue(ErtsInventoryReceiptIDColumn, value);
	}

	#endregion

	#region PiecesDelivered Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn PiecesDeliveredColumn
	{ 
		get 
		{ 
			return TypedTable.PiecesDeliveredColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Int32
    /// </summary>
	[DBDataType(typeof(Int32))]
	public virtual int PiecesDelivered
	{
		get
		{
			int result;
			if (GetInterceptor
				<int>("PiecesDelivered",
				delegate() { return GetPiecesDeliveredImpl(); }, out result)) return result;
			return GetPiecesDeliveredImpl();
		}
		set
		{
			if (!SetInterceptor<int>("PiecesDelivered", value,
				delegate(int newValue) { SetPiecesDeliveredImpl(newValue); }))
             SetPiecesDeliveredImpl(value);
		}
	}
	private int GetPiecesDeliveredImpl()
	{
		// The unboxing cast requires the column value to come back as a boxed Int32.
		return ((int)GetColumnValue(PiecesDeliveredColumn, typeof(int), false));
	}
	private void SetPiecesDeliveredImpl(int value)
	{
		// No range check, so zero or negative counts are stored as given.
		SetColumnValue(PiecesDeliveredColumn, value);
	}

	#endregion

	#region ModifiedOn Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ModifiedOnColumn
	{ 
		get 
		{ 
			return TypedTable.ModifiedOnColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as DateTime
    /// </summary>
	[DBDataType(typeof(DateTime))]
	public virtual DateTime? ModifiedOn
	{
		get
		{
			DateTime? result;
			if (GetInterceptor
				<DateTime?>("ModifiedOn",
				delegate() { return GetModifiedOnImpl(); }, out result)) return result;
			return GetModifiedOnImpl();
		}
		set
		{
			if (!SetInterceptor<DateTime?>("ModifiedOn", value,
				delegate(DateTime? newValue) { SetModifiedOnImpl(newValue); }))
             SetModifiedOnImpl(value);
		}
	}
	private DateTime? GetModifiedOnImpl()
	{
		// True marks this nullable read; if GetColumnValue returns null, the cast to DateTime?
		// yields null rather than throwing.
		return ((DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true));
	}
	private void SetModifiedOnImpl(DateTime? value)
	{
		// A null value is passed on to SetColumnValue unchanged.
		SetColumnValue(ModifiedOnColumn, value);
	}

	#endregion

	#region ModifiedBy Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn ModifiedByColumn
	{ 
		get 
		{ 
			return TypedTable.ModifiedByColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Guid
    /// </summary>
	[DBDataType(typeof(Guid))]
	public virtual Guid? ModifiedBy
	{
		get
		{
			Guid? result;
			if (GetInterceptor
				<Guid?>("ModifiedBy",
				delegate() { return GetModifiedByImpl(); }, out result)) return result;
			return GetModifiedByImpl();
		}
		set
		{
			if (!SetInterceptor<Guid?>("ModifiedBy", value,
				delegate(Guid? newValue) { SetModifiedByImpl(newValue); }))
             SetModifiedByImpl(value);
		}
	}
	private Guid? GetModifiedByImpl()
	{
		// Same nullable read as ModifiedOn, with Guid as the column type.
		return ((Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true));
	}
	private void SetModifiedByImpl(Guid? value)
	{
		// Null is forwarded as is; no value is filled in here.
		SetColumnValue(ModifiedByColumn, value);
	}

	#endregion

	#region RowVersion Property

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn RowVersionColumn
	{ 
		get 
		{ 
			return TypedTable.RowVersionColumn; 
		} 
	}

	/// <summary>
    /// Provides access to the named column as Int32
    /// </summary>
	[DBDataType(typeof(Int32))]
	public virtual int? RowVersion
	{
		get
		{
			int? result;
			if (GetInterceptor
				<int?>("RowVersion",
				delegate() { return GetRowVersionImpl(); }, out result)) return result;
			return GetRowVersionImpl();
		}
		set
		{
			if (!SetInterceptor<int?>("RowVersion", value,
				delegate(int? newValue) { SetRowVersionImpl(newValue); }))
             SetRowVersionImpl(value);
		}
	}
	private int? GetRowVersionImpl()
	{
		// Nullable Int32 read; a null from GetColumnValue becomes a null int? rather than an
		// exception.
		return ((int?)GetColumnValue(RowVersionColumn, typeof(int), true));
	}
	private void SetRowVersionImpl(int? value)
	{
		// The value is written as given, with no increment or comparison here.
		SetColumnValue(RowVersionColumn, value);
	}

	#endregion

	#region EntityColumns
	// Column references used by PersistenceManager.Pull and Push methods.

	/// <summary>
	/// EntityColumn for the PropertyAlias ErtsInventoryReleaseID.
	/// </summary>
	public static readonly EntityColumn ErtsInventoryReleaseIDEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "ErtsInventoryReleaseID", typeof(Guid), false, true, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias ErtsReleaseNoteID.
	/// </summary>
	public static readonly EntityColumn ErtsReleaseNoteIDEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "ErtsReleaseNoteID", typeof(Guid), false, false, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias ErtsInventoryReceiptID.
	/// </summary>
	public static readonly EntityColumn ErtsInventoryReceiptIDEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "ErtsInventoryReceiptID", typeof(Guid), false, false, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias PiecesDelivered.
	/// </summary>
	public static readonly EntityColumn PiecesDeliveredEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "PiecesDelivered", typeof(int), false, false, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias ModifiedOn.
	/// </summary>
	public static readonly EntityColumn ModifiedOnEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "ModifiedOn", typeof(DateTime), true, false, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias ModifiedBy.
	/// </summary>
	public static readonly EntityColumn ModifiedByEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "ModifiedBy", typeof(Guid), true, false, false, default(DataSourceAccessType));

	/// <summary>
	/// EntityColumn for the PropertyAlias RowVersion.
	/// </summary>
	public static readonly EntityColumn RowVersionEntityColumn =
		new EntityColumn(typeof(ErtsInventoryRelease), "RowVersion", typeof(int), true, false, false, default(DataSourceAccessType));
	#endregion
	}
}
