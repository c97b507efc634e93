using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	// *********************** DataTable ***********************

	/// <summary>
	/// Represents a typed <see cref="DataTable"/> for primary table 'BadgeType'.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class BadgeTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mBadgeTypeIDColumn;
		private DataColumn mBadgeTypeNameColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mModifiedOnColumn;

		// Public constructors

		
		public BadgeTypeDataTable() : base() {}
		protected BadgeTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		// Virtual overrides
		
		/// <summary>
		/// Creates a new DataRow from a given DataRowBuilder. This method only applies
		/// to subclasses of DataRow.
		/// </summary>
		/// <param name="pRowBuilder">the DataRowBuilder used to create a new row instance.</param>
		/// <returns>A DataRow representing a new row instance.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new BadgeType(pRowBuilder);
		}
		/// <summary>
		/// Returns the row type that is valid for this instance of the datatable.
		/// </summary>
		/// <returns>A  type object that represents the data row type.</returns>
		protected override Type GetRowType() { return typeof(BadgeType); }
		
		
		/// <summary>
		/// Returns the key name of the data source.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}
		/// <summary>
		/// Represents the 'BadgeTypeID' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn BadgeTypeIDColumn { get {
			if (mBadgeTypeIDColumn != null) return mBadgeTypeIDColumn;
			mBadgeTypeIDColumn = base.GetColumn("BadgeTypeID", true);
			return mBadgeTypeIDColumn;
		}}
		/// <summary>
		/// Represents the 'BadgeTypeName' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn BadgeTypeNameColumn { get {
			if (mBadgeTypeNameColumn != null) return mBadgeTypeNameColumn;
			mBadgeTypeNameColumn = base.GetColumn("BadgeTypeName", true);
			return mBadgeTypeNameColumn;
		}}
		/// <summary>
		/// Represents the 'RowVersion' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn RowVersionColumn { get {
			if (mRowVersionColumn != null) return mRowVersionColumn;
			mRowVersionColumn = base.GetColumn("RowVersion", true);
			return mRowVersionColumn;
		}}
		/// <summary>
		/// Represents the 'ModifiedOn' <see cref="DataColumn"/>.
		/// </summary>
		public DataColumn ModifiedOnColumn { get {
			if (mModifiedOnColumn != null) return mModifiedOnColumn;
			mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
			return mModifiedOnColumn;
		}}

		// Protected methods
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
			mapping.SourceOwnerName = "System";
			mapping.SourceTableName = "BadgeType";
			mapping.ConcurrencyColumnName = "";
			mapping.SourceColumnNames = "*";

			DataColumnMappingCollection columns = mapping.TableMapping.ColumnMappings;
			columns.Clear(); 
			columns.Add("BadgeTypeID", "BadgeTypeID");
			columns.Add("BadgeTypeName", "BadgeTypeName");
			columns.Add("RowVersion", "RowVersion");
			columns.Add("ModifiedOn", "ModifiedOn");

			return mapping;
		}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initialize column properties.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			BadgeTypeIDColumn.Caption = "BadgeTypeID";
			BadgeTypeNameColumn.Caption = "BadgeTypeName";
			RowVersionColumn.Caption = "RowVersion";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}

	// *********************** DataRow Class ********************

	/// <summary>
	/// Represents a DataRow for the primary DataTable 'BadgeType'.
	/// </summary>
    [Serializable]
	public abstract class BadgeTypeDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		// Constructors

		protected BadgeTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		

		// Properties

		/// <summary>
		/// Returns the typed table for this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public BadgeTypeDataTable TypedTable { get {
			return (BadgeTypeDataTable) base.Table;
		}}

		/// <summary>
		/// Returns the <see cref="Type"/> of the data table associated with this DataRow.
		/// </summary>
		/// <returns>A type.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(BadgeTypeDataTable);
		}

		/// <summary>
		/// Returns an optional SQL where clause.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause { get { return ""; } }

		/// <summary>
		/// Returns false.  Override to return true to force the SQL distinct predicate to
		/// be included in generate query SQL.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct { get { return false; } }




		/// <summary>
		/// Exposes the value for the parent many-to-one EntityRowRelation 'BadgeType_Badge'.
		/// </summary>
		[RelationProperty("BadgeType_Badge", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Badge> Badges
		{
			get
			{
				ReadOnlyEntityList<Badge> result;
				if (GetInterceptor("Badges", this.GetBadgesImpl, out result)) return result;

				return this.GetBadgesImpl();
			}
		}
		private ReadOnlyEntityList<Badge> GetBadgesImpl()
		{
			return (ReadOnlyEntityList<Badge>) GetManagedChildren<Badge>(EntityRelations.BadgeType_Badge);
		}
		/// <summary>
		/// Represents the 'BadgeTypeID' <see cref="DataColumn"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeTypeIDColumn
		{
			get
			{
				System.Diagnostics.Debug.Assert(this.TypedTable.BadgeTypeIDColumn != null);
				return this.TypedTable.BadgeTypeIDColumn;
			}
		}

		/// <summary>
		/// Represents the 'BadgeTypeID' column value.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeTypeID
		{
			get
			{
				Guid result;
				if (GetInterceptor("BadgeTypeID", this.GetBadgeTypeIDImpl, out result)) return result;

				return this.GetBadgeTypeIDImpl();
			}
		}
		private Guid GetBadgeTypeIDImpl()
		{
			return (Guid) this.GetColumnValue(BadgeTypeIDColumn, typeof(Guid), false);
		}
		/// <summary>
		/// Represents the 'BadgeTypeName' <see cref="DataColumn"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeTypeNameColumn
		{
			get
			{
				System.Diagnostics.Debug.Assert(this.TypedTable.BadgeTypeNameColumn != null);
				return this.TypedTable.BadgeTypeNameColumn;
			}
		}

		/// <summary>
		/// Represents the 'BadgeTypeName' column value.
		/// </summary>
		[MaxTextLength(16)]
		[DBDataType(typeof(string))]
		public virtual string BadgeTypeName
		{
			get
			{
				string result;
				if (GetInterceptor("BadgeTypeName", this.GetBadgeTypeNameImpl, out result)) return result;

				return this.GetBadgeTypeNameImpl();
			}
			set
			{
				if (SetInterceptor("BadgeTypeName", value, this.SetBadgeTypeNameImpl))
					return;

				this.SetBadgeTypeNameImpl(value);
			}
		}
		private string GetBadgeTypeNameImpl()
		{
			return (string) this.GetColumnValue(BadgeTypeNameColumn, typeof(string), false);
		}
		private void SetBadgeTypeNameImpl(string value)
		{
			this.SetColumnValue(BadgeTypeNameColumn, value);
		}
		/// <summary>
		/// Represents the 'RowVersion' <see cref="DataColumn"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get
			{
				System.Diagnostics.Debug.Assert(this.TypedTable.RowVersionColumn != null);
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Represents the 'RowVersion' column value.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int result;
				if (GetInterceptor("RowVersion", this.GetRowVersionImpl, out result)) return result;

				return this.GetRowVersionImpl();
			}
			set
			{
				if (SetInterceptor("RowVersion", value, this.SetRowVersionImpl))
					return;

				this.SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl()
		{
			return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value)
		{
			this.SetColumnValue(RowVersionColumn, value);
		}
		/// <summary>
		/// Represents the 'ModifiedOn' <see cref="DataColumn"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn
		{
			get
			{
				System.Diagnostics.Debug.Assert(this.TypedTable.ModifiedOnColumn != null);
				return this.TypedTable.ModifiedOnColumn;
			}
		}

		/// <summary>
		/// Represents the 'ModifiedOn' column value.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn
		{
			get
			{
				DateTime? result;
				if (GetInterceptor("ModifiedOn", this.GetModifiedOnImpl, out result)) return result;

				return this.GetModifiedOnImpl();
			}
			set
			{
				if (SetInterceptor("ModifiedOn", value, this.SetModifiedOnImpl))
					return;

				this.SetModifiedOnImpl(value);
			}
		}
		private DateTime? GetModifiedOnImpl()
		{
			return (DateTime?) this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		private void SetModifiedOnImpl(DateTime? value)
		{
			this.SetColumnValue(ModifiedOnColumn, value);
		}

        // Query helpers
		/// <summary>
		/// <see cref="EntityColumn"/> for BadgeTypeID property.
		/// </summary>
		public static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(typeof(BadgeType), "BadgeTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for BadgeTypeName property.
		/// </summary>
		public static readonly EntityColumn BadgeTypeNameEntityColumn = new EntityColumn(typeof(BadgeType), "BadgeTypeName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for RowVersion property.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(BadgeType), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for ModifiedOn property.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(BadgeType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	}
}
