/*
 * Defines typed table and row classes for two entities stored through a persistence layer:
 * ExportOceanRole rows, whose table reads the source table "Role", and ExportOceanRoleBadge rows,
 * whose table reads "ExportOceanRoleBadge". Each table overrides NewRowFromBuilder so new rows
 * come back as the sealed row class. Row properties reach their columns through TypedTable, which
 * casts the row's Table to the typed table, and the table caches each DataColumn after its first
 * lookup. Every property accessor first offers the call to GetInterceptor or SetInterceptor and
 * falls back to a private Impl method only when the interceptor reports it did not handle it. The
 * badge row's two relation properties fetch parent rows with GetParent and link a parent by
 * copying its key into this row's foreign key column.
 */
#pragma warning disable 1591, 612

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.ComponentModel;
    using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Common;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using DevExpress.Data.Filtering;
	
	/// <summary>
	/// Row type for the ExportOceanRoleDataTable further down; its data members come from
	/// ExportOceanRoleDataRow, and this class adds only the IRole implementation.
	/// </summary>
	[global::System.Serializable]
	public sealed class ExportOceanRole : ExportOceanRoleDataRow, IRole {
	
		#region Constructors
		/// <summary>
		/// Chains to the builder constructor with a null builder instead of repeating the base
		/// call.
		/// </summary>
		private ExportOceanRole() : this(null) {
		}
		
		/// <summary>
		/// ExportOceanRoleDataTable.NewRowFromBuilder calls this constructor, so every row that
		/// table creates is an ExportOceanRole.
		/// </summary>
		public ExportOceanRole(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}

		/// <summary>
		/// Explicit interface implementation, so this member can only be reached through an IRole
		/// reference; it returns the PersistenceManager inherited from the base row.
		/// </summary>
		PersistenceManager IRole.PersistenceManager 
		{
		    get { return base.PersistenceManager; }
		}
		#endregion Constructors

	}
	
}

namespace CYRETIX.Sequoia.BusinessObjectModel {

	using System;
	using System.Data;
	using System.ComponentModel;
    using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Common;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using DevExpress.Data.Filtering;
	
	/// <summary>
	/// Row type created by ExportOceanRoleBadgeDataTable.NewRowFromBuilder; all columns, relations
	/// and accessors come from ExportOceanRoleBadgeDataRow.
	/// </summary>
	[global::System.Serializable]
	public sealed class ExportOceanRoleBadge : ExportOceanRoleBadgeDataRow {
	
		#region Constructors
		private ExportOceanRoleBadge() : this(null) {
		}
		
		/// <summary>
		/// The table passes its DataRowBuilder through here to the DataRow machinery in the base
		/// classes.
		/// </summary>
		public ExportOceanRoleBadge(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		#endregion Constructors

	}
	
}

namespace CYRETIX.Sequoia.BusinessObjectModel {

	using System;
	using System.Data;
	using System.Data.Common;
	using System.ComponentModel;
    using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Common;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using DevExpress.Data.Filtering;
	
	// ExportOceanRoleBadge type
	#region	ExportOceanRoleBadgeDataTable
	
	[global::System.Serializable]
	[BindingBrowsable(false)]
	public class ExportOceanRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable 
	{
		
		#region Constructors
		
		/// <summary>
		/// Columns are not built here; each typed column property looks up its DataColumn on first
		/// use.
		/// </summary>
		public ExportOceanRoleBadgeDataTable()
		{
		}

		/// <summary>
		/// Serialization constructor for the [Serializable] table; the runtime calls it when
		/// restoring a serialized table, and it hands pInfo and pContext to the base.
		/// </summary>
		protected ExportOceanRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext){
		}
		#endregion Constructors

		#region Overrides

		/// <summary>
		/// DataTable calls this whenever it makes a row, for example through NewRow, so rows in
		/// this table are ExportOceanRoleBadge instances; ExportOceanRoleBadgeDataRow.TypedTable
		/// relies on the reverse link from row to table.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
		    return new ExportOceanRoleBadge(pRowBuilder);
		}
	
		/// <summary>
		/// Must name the same class that NewRowFromBuilder creates, so the reported row type and
		/// the rows actually built stay in step.
		/// </summary>
		protected override Type GetRowType()
		{
		    return typeof (ExportOceanRoleBadge);
		}
		#endregion Overrides

		#region Properties

		/// <summary>
		/// Both tables in this file return the same fixed key "default".
		/// </summary>
		public override string DataSourceKeyName {
		    get { return "default"; }
		}

		// properties --- Columns

		// ExportOceanRoleBadgeID 
		
		private DataColumn mExportOceanRoleBadgeIDColumn;
		
		/// <summary>
		/// Lazy cache: the first call stores the result of GetColumn("ExportOceanRoleBadgeID",
		/// true), and later calls return the stored column. If GetColumn returns null, the field
		/// stays null and the lookup runs again on the next call. The string must match the dataset
		/// column name used in CreateTableMappingInfo.
		/// </summary>
		public DataColumn ExportOceanRoleBadgeIDColumn {
			get {
				if (mExportOceanRoleBadgeIDColumn != null) {
					return (mExportOceanRoleBadgeIDColumn);
				}
				mExportOceanRoleBadgeIDColumn = GetColumn("ExportOceanRoleBadgeID", true);
				return (mExportOceanRoleBadgeIDColumn);
			}
		}
		
		// ExportOceanRoleID 
		
		private DataColumn mExportOceanRoleIDColumn;
		
		/// <summary>
		/// Same lazy cache as the column above. This is also the column that
		/// SetExportOceanRoleSettingImpl writes when a parent setting is linked.
		/// </summary>
		public DataColumn ExportOceanRoleIDColumn {
			get {
				if (mExportOceanRoleIDColumn != null) {
					return (mExportOceanRoleIDColumn);
				}
				mExportOceanRoleIDColumn = GetColumn("ExportOceanRoleID", true);
				return (mExportOceanRoleIDColumn);
			}
		}
		
		// BadgeID 
		
		private DataColumn mBadgeIDColumn;
		
		/// <summary>
		/// Same lazy cache pattern. SetBadgeImpl writes this column from the linked Badge's
		/// BadgeIDColumn.
		/// </summary>
		public DataColumn BadgeIDColumn {
			get {
				if (mBadgeIDColumn != null) {
					return (mBadgeIDColumn);
				}
				mBadgeIDColumn = GetColumn("BadgeID", true);
				return (mBadgeIDColumn);
			}
		}
		
		// CreatedOn 
		
		private DataColumn mCreatedOnColumn;
		
		/// <summary>
		/// Same lazy cache pattern for CreatedOn.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return (mCreatedOnColumn);
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return (mCreatedOnColumn);
			}
		}
		
		// CreatedBy 
		
		private DataColumn mCreatedByColumn;
		
		/// <summary>
		/// Same lazy cache pattern for CreatedBy.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) {
					return (mCreatedByColumn);
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return (mCreatedByColumn);
			}
		}
		
		// RowVersion 
		
		private DataColumn mRowVersionColumn;
		
		/// <summary>
		/// Same lazy cache pattern. The mapping below leaves ConcurrencyColumnName empty for this
		/// table, so this column is mapped like any other.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return (mRowVersionColumn);
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return (mRowVersionColumn);
			}
		}
		#endregion Properties
	
		#region Methods

		/// <summary>
		/// Builds the mapping from this table to the source table "ExportOceanRoleBadge" under
		/// owner "System", with SourceColumnNames "*". Each Add takes the source column first and
		/// the dataset column second; here all six names are the same on both sides.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "System";
			tableMappingInfo.SourceTableName = "ExportOceanRoleBadge";
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames = "*";

			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clears the collection first so that, whatever RdbTableMappingInfo may have placed in
			// it, it ends up holding exactly the six pairs added below.
			columnMappings.Clear();	
			columnMappings.Add("ExportOceanRoleBadgeID", "ExportOceanRoleBadgeID");
			columnMappings.Add("ExportOceanRoleID", "ExportOceanRoleID");
			columnMappings.Add("BadgeID", "BadgeID");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;			
		}
		
		protected override void UpdateTableMappingInfo()
		{
			// Adds nothing to the base behaviour.
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() 
		{
			// Runs the base setup first and then sets each caption to its column name. Reading
			// each typed column property here also fills its lazy cache.
			base.InitColumnProperties();
			ExportOceanRoleBadgeIDColumn.Caption = "ExportOceanRoleBadgeID";
			
			ExportOceanRoleIDColumn.Caption = "ExportOceanRoleID";
			
			BadgeIDColumn.Caption = "BadgeID";
			
			CreatedOnColumn.Caption = "CreatedOn";
			
			CreatedByColumn.Caption = "CreatedBy";
			
			RowVersionColumn.Caption = "RowVersion";
			
		}
		#endregion Methods
		
	}
	#endregion ExportOceanRoleBadgeDataTable

	// global::CYRETIX.Sequoia.BusinessObjectModel.ExportOceanRoleBadge row
	#region	ExportOceanRoleBadgeDataRow

	[global::System.Serializable]
	public abstract class ExportOceanRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity 
	{
		
		#region Constructors

		/// <summary>
		/// Row base class. Its constructor is protected, so only a derived row such as
		/// ExportOceanRoleBadge can be built, and only through a table builder.
		/// </summary>
		protected ExportOceanRoleBadgeDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		#endregion Constructors
		
		#region Methods
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public ExportOceanRoleBadgeDataTable TypedTable {
			// Direct cast: if the row belongs to a table that is not an
			// ExportOceanRoleBadgeDataTable, this throws InvalidCastException, and every column
			// accessor below fails with it.
			get { return (ExportOceanRoleBadgeDataTable)Table; }
		}
		
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
		    // Declared with new, so it hides the base GetTableType. Which method runs depends on
		    // the static type named at the call site, not on the row instance.
		    return typeof(ExportOceanRoleBadgeDataTable);
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			// Returns an empty string. The property is virtual, so a derived row type can return
			// something else.
			get { return ""; }
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			// Always false in this class. Virtual, like SqlWhereClause.
			get { return false; }
		}
		#endregion Methods

		#region Relations
		
		/// <summary>
		/// Parent relation named "Badge_ExportOceanRoleBadge". If the interceptor handles the read,
		/// its value is returned; otherwise GetBadgeImpl runs.
		/// </summary>
		[RelationProperty("Badge_ExportOceanRoleBadge", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
		    get {
				Badge badge;
				if (GetInterceptor("Badge", () => GetBadgeImpl(), out badge)) {
				    return badge;
				}
				return GetBadgeImpl();
			} 
			set {
			    // When SetInterceptor returns false it did not take the write, so SetBadgeImpl is
			    // called directly. The lambda gives the interceptor a way to perform the same
			    // write itself.
			    if (!SetInterceptor("Badge", value, 
			     (item) => SetBadgeImpl(item))) {
				    SetBadgeImpl(value);
				}
			} 
		}
		
		private Badge GetBadgeImpl() {
		    // Resolves the parent through EntityRelations.Badge_ExportOceanRoleBadge using the
		    // PersistenceManager's DefaultQueryStrategy.
		    return GetParent<Badge>(EntityRelations.Badge_ExportOceanRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}
			
		private void SetBadgeImpl(Badge value) {
			// Null unlinks by setting BadgeID to null. Otherwise the parent's own BadgeIDColumn
			// value is copied into this row's BadgeID, so the BadgeID property changes too.
			// PropertyChanged for "Badge" is raised in both cases.
			if (value == null) {
				SetNull(BadgeIDColumn);
			}
			else {
			    SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
		}

		/// <summary>
		/// Follows the same interceptor pattern as Badge, for the relation
		/// "ExportOceanRoleSetting_ExportOceanRoleBadge".
		/// </summary>
		[RelationProperty("ExportOceanRoleSetting_ExportOceanRoleBadge", QueryDirection.ParentQuery)]
		public virtual ExportOceanRoleSetting ExportOceanRoleSetting {
		    get {
				ExportOceanRoleSetting exportOceanRoleSetting;
				if (GetInterceptor("ExportOceanRoleSetting", () => GetExportOceanRoleSettingImpl(), out exportOceanRoleSetting)) {
				    return exportOceanRoleSetting;
				}
				return GetExportOceanRoleSettingImpl();
			} 
			set {
			    if (!SetInterceptor("ExportOceanRoleSetting", value, 
			     (item) => SetExportOceanRoleSettingImpl(item))) {
				    SetExportOceanRoleSettingImpl(value);
				}
			} 
		}
		
		private ExportOceanRoleSetting GetExportOceanRoleSettingImpl() {
		    // Resolves the parent through
		    // EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge with the default query
		    // strategy.
		    return GetParent<ExportOceanRoleSetting>(EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}
			
		private void SetExportOceanRoleSettingImpl(ExportOceanRoleSetting value) {
			// The foreign key is ExportOceanRoleIDColumn on both rows. Linking a setting copies
			// its ExportOceanRoleID here, and null clears it. PropertyChanged for
			// "ExportOceanRoleSetting" is raised in either case.
			if (value == null) {
				SetNull(ExportOceanRoleIDColumn);
			}
			else {
			    SetColumnValue(ExportOceanRoleIDColumn, value, value.ExportOceanRoleIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExportOceanRoleSetting"));
		}

		#endregion Relations

		#region Columns
		
		// ExportOceanRoleBadgeIDColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExportOceanRoleBadgeIDColumn 
		{
			// Row-level column accessors forward to the table's cached columns, so every row in a
			// table shares the same DataColumn objects.
			get { return TypedTable.ExportOceanRoleBadgeIDColumn; }
		}
		// ExportOceanRoleBadgeID 
			
		[DBDataType(typeof(Guid))]
		public virtual Guid ExportOceanRoleBadgeID
		{
			get {
				Guid tmpGuid;
				// If GetInterceptor returns true, its out value is returned as is; only a false
				// result falls through to reading the column.
				if (GetInterceptor("ExportOceanRoleBadgeID", () => GetExportOceanRoleBadgeIDImpl(), out tmpGuid))
					return tmpGuid;
				return GetExportOceanRoleBadgeIDImpl();
			}
		}

		private Guid GetExportOceanRoleBadgeIDImpl()
		{
			// Reads the column through GetColumnValue, asking for Guid, and casts the result to
			// Guid.
			return ((Guid) this.GetColumnValue(ExportOceanRoleBadgeIDColumn, typeof(Guid), false));
		}
		
		// ExportOceanRoleIDColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ExportOceanRoleIDColumn 
		{
			get { return TypedTable.ExportOceanRoleIDColumn; }
		}
		// ExportOceanRoleID 
			
		[DBDataType(typeof(Guid))]
		public virtual Guid ExportOceanRoleID
		{
			get {
				Guid tmpGuid;
				// Read path for ExportOceanRoleID, which is also the foreign key written by the
				// ExportOceanRoleSetting relation.
				if (GetInterceptor("ExportOceanRoleID", () => GetExportOceanRoleIDImpl(), out tmpGuid))
					return tmpGuid;
				return GetExportOceanRoleIDImpl();
			}
			set {
				// SetInterceptor receives the value as an object, so the lambda casts it back to
				// Guid before writing.
				if (!SetInterceptor("ExportOceanRoleID", value, (item) => SetExportOceanRoleIDImpl((Guid) item))) {
					SetExportOceanRoleIDImpl(value);
				}
			}
		}

		private Guid GetExportOceanRoleIDImpl()
		{
			return ((Guid) this.GetColumnValue(ExportOceanRoleIDColumn, typeof(Guid), false));
		}
		
		private void SetExportOceanRoleIDImpl(Guid value)
		{
			 // Writes the column directly. Unlike SetExportOceanRoleSettingImpl, this code raises
			 // no PropertyChanged itself.
			 this.SetColumnValue(ExportOceanRoleIDColumn, value);
		}
		
		// BadgeIDColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn 
		{
			get { return TypedTable.BadgeIDColumn; }
		}
		// BadgeID 
			
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeID
		{
			get {
				Guid tmpGuid;
				if (GetInterceptor("BadgeID", () => GetBadgeIDImpl(), out tmpGuid))
					return tmpGuid;
				return GetBadgeIDImpl();
			}
			set {
				// Same interceptor pattern. Setting BadgeID directly changes which Badge the Badge
				// relation property resolves.
				if (!SetInterceptor("BadgeID", value, (item) => SetBadgeIDImpl((Guid) item))) {
					SetBadgeIDImpl(value);
				}
			}
		}

		private Guid GetBadgeIDImpl()
		{
			return ((Guid) this.GetColumnValue(BadgeIDColumn, typeof(Guid), false));
		}
		
		private void SetBadgeIDImpl(Guid value)
		{
			 // Writes the Guid straight into BadgeIDColumn.
			 this.SetColumnValue(BadgeIDColumn, value);
		}
		
		// CreatedOnColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn 
		{
			get { return TypedTable.CreatedOnColumn; }
		}
		// CreatedOn 
			
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn
		{
			get {
				DateTime tmpDateTime;
				// Same interceptor pattern, with DateTime as the value type.
				if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out tmpDateTime))
					return tmpDateTime;
				return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor("CreatedOn", value, (item) => SetCreatedOnImpl((DateTime) item))) {
					SetCreatedOnImpl(value);
				}
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			// The value is cast to DateTime, a value type.
			return ((DateTime) this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false));
		}
		
		private void SetCreatedOnImpl(DateTime value)
		{
			 // Writes the DateTime into CreatedOnColumn.
			 this.SetColumnValue(CreatedOnColumn, value);
		}
		
		// CreatedByColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn 
		{
			get { return TypedTable.CreatedByColumn; }
		}
		// CreatedBy 
			
		[MaxTextLength(85), DBDataType(typeof(string))]
		public virtual string CreatedBy
		{
			get {
				string tmpString;
				// Same interceptor pattern for the string column, which carries MaxTextLength(85).
				if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out tmpString))
					return tmpString;
				return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor("CreatedBy", value, (item) => SetCreatedByImpl((string) item))) {
					SetCreatedByImpl(value);
				}
			}
		}

		private string GetCreatedByImpl()
		{
			// The value is cast to string, a reference type.
			return ((string) this.GetColumnValue(CreatedByColumn, typeof(string), false));
		}
		
		private void SetCreatedByImpl(string value)
		{
			 // The value goes to SetColumnValue as given; this method itself applies no length
			 // check.
			 this.SetColumnValue(CreatedByColumn, value);
		}
		
		// RowVersionColumn 
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn 
		{
			get { return TypedTable.RowVersionColumn; }
		}
		// RowVersion 
			
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get {
				int tmpInt;
				// Same interceptor pattern, with int as the value type.
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out tmpInt))
					return tmpInt;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor("RowVersion", value, (item) => SetRowVersionImpl((int) item))) {
					SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl()
		{
			// RowVersion is read as an int.
			return ((int) this.GetColumnValue(RowVersionColumn, typeof(int), false));
		}
		
		private void SetRowVersionImpl(int value)
		{
			 // The caller's int is written directly.
			 this.SetColumnValue(RowVersionColumn, value);
		}
		#endregion Columns
		
		#region Static Fields

		/// <summary>
		/// Static per-class column descriptors giving the row type, column name, value type, three
		/// flags and DataSourceAccessType.ReadWrite. Of the six, only this one sets the second flag
		/// to true.
		/// </summary>
		public static readonly EntityColumn ExportOceanRoleBadgeIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "ExportOceanRoleBadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ExportOceanRoleIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "ExportOceanRoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportOceanRoleBadge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion Static Fields

	}
	#endregion ExportOceanRoleBadgeDataRow
	
}

namespace CYRETIX.Sequoia.BusinessObjectModel {

	using System;
	using System.Data;
	using System.Data.Common;
	using System.ComponentModel;
    using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Common;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using DevExpress.Data.Filtering;
	
	// ExportOceanRole type
	#region	ExportOceanRoleDataTable

	[global::System.Serializable]
	[BindingBrowsable(false)]
	public class ExportOceanRoleDataTable : RoleBaseDataTable, IRdbTable 
	{
		
		#region Constructors
		
		/// <summary>
		/// The constructor is empty; columns are looked up lazily, as in the badge table.
		/// </summary>
		public ExportOceanRoleDataTable()
		{
		}

		/// <summary>
		/// Serialization constructor, forwarding to RoleBaseDataTable.
		/// </summary>
		protected ExportOceanRoleDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext){
		}
		#endregion Constructors

		#region Overrides

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
		    // Makes every row of this table an ExportOceanRole.
		    return new ExportOceanRole(pRowBuilder);
		}
	
		protected override Type GetRowType()
		{
		    // Must match the class built in NewRowFromBuilder.
		    return typeof (ExportOceanRole);
		}
		#endregion Overrides

		#region Properties

		public override string DataSourceKeyName {
		    // Same fixed key as ExportOceanRoleBadgeDataTable.
		    get { return "default"; }
		}

		// properties --- Columns

		// ExportOceanRoleID 
		
		private DataColumn mExportOceanRoleIDColumn;
		
		/// <summary>
		/// Looked up by the dataset name "ExportOceanRoleID", which CreateTableMappingInfo maps
		/// from the source column "RoleID".
		/// </summary>
		public DataColumn ExportOceanRoleIDColumn {
			get {
				if (mExportOceanRoleIDColumn != null) {
					return (mExportOceanRoleIDColumn);
				}
				mExportOceanRoleIDColumn = GetColumn("ExportOceanRoleID", true);
				return (mExportOceanRoleIDColumn);
			}
		}
		
		// RoleTypeID 
		
		private DataColumn mRoleTypeIDColumn;
		
		/// <summary>
		/// Same lazy cache: the first successful lookup is stored and reused.
		/// </summary>
		public DataColumn RoleTypeIDColumn {
			get {
				if (mRoleTypeIDColumn != null) {
					return (mRoleTypeIDColumn);
				}
				mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				return (mRoleTypeIDColumn);
			}
		}
		
		// RoleName 
		
		private DataColumn mRoleNameColumn;
		
		public DataColumn RoleNameColumn {
			get {
				if (mRoleNameColumn != null) {
					return (mRoleNameColumn);
				}
				mRoleNameColumn = GetColumn("RoleName", true);
				return (mRoleNameColumn);
			}
		}
		
		// OrganisationID 
		
		private DataColumn mOrganisationIDColumn;
		
		public DataColumn OrganisationIDColumn {
			get {
				if (mOrganisationIDColumn != null) {
					return (mOrganisationIDColumn);
				}
				mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return (mOrganisationIDColumn);
			}
		}
		
		// PrintClientName 
		
		private DataColumn mPrintClientNameColumn;
		
		public DataColumn PrintClientNameColumn {
			get {
				if (mPrintClientNameColumn != null) {
					return (mPrintClientNameColumn);
				}
				mPrintClientNameColumn = GetColumn("PrintClientName", true);
				return (mPrintClientNameColumn);
			}
		}
		
		// Description 
		
		private DataColumn mDescriptionColumn;
		
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) {
					return (mDescriptionColumn);
				}
				mDescriptionColumn = GetColumn("Description", true);
				return (mDescriptionColumn);
			}
		}
		
		// RoleSettings 
		
		private DataColumn mRoleSettingsColumn;
		
		/// <summary>
		/// Same lazy cache pattern, here for RoleSettings.
		/// </summary>
		public DataColumn RoleSettingsColumn {
			get {
				if (mRoleSettingsColumn != null) {
					return (mRoleSettingsColumn);
				}
				mRoleSettingsColumn = GetColumn("RoleSettings", true);
				return (mRoleSettingsColumn);
			}
		}
		
		// CreatedOn 
		
		private DataColumn mCreatedOnColumn;
		
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return (mCreatedOnColumn);
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return (mCreatedOnColumn);
			}
		}
		
		// CreatedBy 
		
		private DataColumn mCreatedByColumn;
		
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) {
					return (mCreatedByColumn);
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return (mCreatedByColumn);
			}
		}
		
		// ModifiedOn 
		
		private DataColumn mModifiedOnColumn;
		
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return (mModifiedOnColumn);
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return (mModifiedOnColumn);
			}
		}
		
		// ModifiedBy 
		
		private DataColumn mModifiedByColumn;
		
		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) {
					return (mModifiedByColumn);
				}
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return (mModifiedByColumn);
			}
		}
		
		// RowVersion 
		
		private DataColumn mRowVersionColumn;
		
		/// <summary>
		/// Cached like the others. This is the column that CreateTableMappingInfo names as the
		/// concurrency column for this table.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return (mRowVersionColumn);
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return (mRowVersionColumn);
			}
		}
		#endregion Properties
	
		#region Methods

		/// <summary>
		/// Maps this table to the shared source table "Role" under owner "System", with
		/// "RowVersion" as the concurrency column. Only the key is renamed: source "RoleID" becomes
		/// dataset column "ExportOceanRoleID", and the other eleven names pass through unchanged.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "System";
			tableMappingInfo.SourceTableName = "Role";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";

			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first makes the collection hold exactly the twelve pairs added below.
			columnMappings.Clear();	
			columnMappings.Add("RoleID", "ExportOceanRoleID");
			columnMappings.Add("RoleTypeID", "RoleTypeID");
			columnMappings.Add("RoleName", "RoleName");
			columnMappings.Add("OrganisationID", "OrganisationID");
			columnMappings.Add("PrintClientName", "PrintClientName");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("RoleSettings", "RoleSettings");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;			
		}
		
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() 
		{
			base.InitColumnProperties();
			// This caption is "RoleID", the source column name, not the dataset name
			// ExportOceanRoleID. The remaining captions match their column names.
			ExportOceanRoleIDColumn.Caption = "RoleID";
			
			RoleTypeIDColumn.Caption = "RoleTypeID";
			
			RoleNameColumn.Caption = "RoleName";
			
			OrganisationIDColumn.Caption = "OrganisationID";
			
			PrintClientNameColumn.Caption = "PrintClientName";
			
			DescriptionColumn.Caption = "Description";
			
			RoleSettingsColumn.Caption = "RoleSettings";
			
			CreatedOnColumn.Caption = "CreatedOn";
			
			CreatedByColumn.Caption = "CreatedBy";
			
			ModifiedOnColumn.Caption = "ModifiedOn";
			
			ModifiedByColumn.Caption = "ModifiedBy";
			
			RowVersionColumn.Caption = "RowVersion";
			
		}
		#endregion Methods
		
	}
	#endregion ExportOceanRoleDataTable

}
