/*
 * Typed table and abstract row base for a link entity that pairs a QueryRepository with a
 * QueryOperator, mapped to the QueryRepositoryQueryOperator table under the Query owner with no
 * concurrency column. The table caches its three DataColumns on first lookup, and the row's
 * properties reach them through TypedTable. Each data and parent property first offers the read or
 * write to GetInterceptor or SetInterceptor, passing its private Impl method, and calls that
 * method directly only when the interceptor returns false. The static EntityColumn fields describe
 * the same three columns to the persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using System.Data.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class QueryRepositoryQueryOperatorDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
	
	
		/// <summary>
		/// Column caches filled on first access by the column properties below.
		/// </summary>
		private DataColumn mQueryRepositoryQueryOperatorIDColumn;
		private DataColumn mQueryRepositoryIDColumn;
		private DataColumn mQueryOperatorIDColumn;



	/// <summary>
	/// Default constructor.
	/// </summary>
		public QueryRepositoryQueryOperatorDataTable() {
		}
		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected QueryRepositoryQueryOperatorDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Builds every row of this table as QueryRepositoryQueryOperator, the concrete type
		/// GetRowType reports.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new QueryRepositoryQueryOperator(pRowBuilder);
		}	
		
		protected override Type GetRowType() {
			return typeof(QueryRepositoryQueryOperator);
		}	

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		

		/// <summary>
		/// Looks the column up by name on first read and caches it; the two properties after it
		/// work the same way.
		/// </summary>
		public System.Data.DataColumn QueryRepositoryQueryOperatorIDColumn {
			get {
				if (this.mQueryRepositoryQueryOperatorIDColumn != null) {
					return this.mQueryRepositoryQueryOperatorIDColumn;
				}
				this.mQueryRepositoryQueryOperatorIDColumn = this.GetColumn("QueryRepositoryQueryOperatorID", true);
				return mQueryRepositoryQueryOperatorIDColumn;
			}
		}
		public System.Data.DataColumn QueryRepositoryIDColumn {
			get {
				if (this.mQueryRepositoryIDColumn != null) {
					return this.mQueryRepositoryIDColumn;
				}
				this.mQueryRepositoryIDColumn = this.GetColumn("QueryRepositoryID", true);
				return mQueryRepositoryIDColumn;
			}
		}
		public System.Data.DataColumn QueryOperatorIDColumn {
			get {
				if (this.mQueryOperatorIDColumn != null) {
					return this.mQueryOperatorIDColumn;
				}
				this.mQueryOperatorIDColumn = this.GetColumn("QueryOperatorID", true);
				return mQueryOperatorIDColumn;
			}
		}


		/// <summary>
		/// Creates a new <see cref="T:FensaFen.Persistence.TableMappingInfo" /> instance for this datatable using the aliases and type mappings from the current datasource.
		/// </summary>
		/// <returns>A new <see cref="T:FensaFen.Persistence.TableMappingInfo" /> object for this datatable.</returns>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{

			FensaFen.Persistence.Rdb.RdbTableMappingInfo rdbTableMappingInfo =
				new	FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) { SourceOwnerName = "Query", SourceTableName = "QueryRepositoryQueryOperator" };

			// An empty name sets no concurrency column, and none of the mapped columns is a row
			// version.
			rdbTableMappingInfo.ConcurrencyColumnName = "";

			rdbTableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = rdbTableMappingInfo.TableMapping.ColumnMappings;

			// Existing mappings are cleared so that only these three same-named columns are
			// mapped.
			columnMappings.Clear();
			columnMappings.Add("QueryRepositoryQueryOperatorID", "QueryRepositoryQueryOperatorID");
			columnMappings.Add("QueryRepositoryID", "QueryRepositoryID");
			columnMappings.Add("QueryOperatorID", "QueryOperatorID");
			return rdbTableMappingInfo;
		}

		protected override void UpdateTableMappingInfo()
		{
			// No column overrides beyond what the base class sets up.
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Initializes properties on all columns.
		/// </summary>
		public override void InitColumnProperties()
		{
			// Base initialisation runs before the captions are set.
			base.InitColumnProperties();

			this.QueryRepositoryQueryOperatorIDColumn.Caption = "QueryRepositoryQueryOperatorID";
			this.QueryRepositoryIDColumn.Caption = "QueryRepositoryID";
			this.QueryOperatorIDColumn.Caption = "QueryOperatorID";
		}

	}

	/// <summary>
	/// Represents strongly named DataRow class.
	///</summary>
	[Serializable()]	
	public abstract class QueryRepositoryQueryOperatorDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {


	#region Ctor
		/// <summary>
		/// Only derived rows can be built, and only from a DataRowBuilder supplied by the table.
		/// </summary>
		protected QueryRepositoryQueryOperatorDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

		}

		/// <summary>
		/// Gets the typed table for this row. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public QueryRepositoryQueryOperatorDataTable TypedTable {
            get {
					// Casts the owning table to the typed table, whose cached columns every column
					// property below uses.
					return ((QueryRepositoryQueryOperatorDataTable)(this.Table));
            }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Lets callers find the table type from the row type without an instance.
			return typeof(QueryRepositoryQueryOperatorDataTable);
		}
	#endregion

		 #region Query Fields
		/// <summary>
		/// Gets the Sql Where clause used to return this row from its DataSource.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				// Empty by default; a derived row can override it with a clause.
				return "";
			}
		}
		#endregion

		#region SqlQuery Properties
		/// <summary>
		/// When true will cause query generated for this entity to contain the DISTINCT clause
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				// False unless a derived row overrides it.
				return false;
			}
		}
		#endregion

		#region Parent Property
		[RelationProperty("QueryOperator_QueryRepositoryQueryOperator", QueryDirection.ParentQuery)]
		public virtual QueryOperator QueryOperator {
			get {
				QueryOperator value;
				// The interceptor receives GetQueryOperatorImpl as a delegate; when it returns
				// false the parent is read directly.
				if (GetInterceptor<QueryOperator>("QueryOperator", this.GetQueryOperatorImpl, out value)) {
					return value;
				}
				return this.GetQueryOperatorImpl();
			}
			set {
				// When SetInterceptor returns false the value is written directly by
				// SetQueryOperatorImpl.
				if (!SetInterceptor<QueryOperator>("QueryOperator", value, this.SetQueryOperatorImpl)) {
					this.SetQueryOperatorImpl(value);
				}
			}
		}

		/// <summary>
		/// QueryOperator Core Getter
		/// </summary>
		/// <returns>The value from the Core cache</returns>
		private QueryOperator GetQueryOperatorImpl() {

			// Resolves the parent through the named relation using the persistence manager's
			// default query strategy.
			return this.GetParent<QueryOperator>(EntityRelations.QueryOperator_QueryRepositoryQueryOperator, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// QueryOperator Core Setter
		/// </summary>
		private void SetQueryOperatorImpl(QueryOperator value) {


			// Null clears the foreign key column; otherwise the key is set from the parent's
			// QueryOperatorID column. Either way the change is raised under the parent property's
			// name, not the ID column's.
			if ((value == null)) {
				this.SetNull(this.QueryOperatorIDColumn);
			}
			else {
				this.SetColumnValue(this.QueryOperatorIDColumn, value, value.QueryOperatorIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("QueryOperator"));
		}
		#endregion

		#region Parent Property
		[RelationProperty("QueryRepository_QueryRepositoryQueryOperator", QueryDirection.ParentQuery)]
		public virtual QueryRepository QueryRepository {
			get {
				QueryRepository value;
				// Same interceptor pattern as QueryOperator, with its own getter and setter.
				if (GetInterceptor<QueryRepository>("QueryRepository", this.GetQueryRepositoryImpl, out value)) {
					return value;
				}
				return this.GetQueryRepositoryImpl();
			}
			set {
				if (!SetInterceptor<QueryRepository>("QueryRepository", value, this.SetQueryRepositoryImpl)) {
					this.SetQueryRepositoryImpl(value);
				}
			}
		}

		/// <summary>
		/// QueryRepository Core Getter
		/// </summary>
		/// <returns>The value from the Core cache</returns>
		private QueryRepository GetQueryRepositoryImpl() {

			return this.GetParent<QueryRepository>(EntityRelations.QueryRepository_QueryRepositoryQueryOperator, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// QueryRepository Core Setter
		/// </summary>
		private void SetQueryRepositoryImpl(QueryRepository value) {


			// Null clears QueryRepositoryID; otherwise the key comes from the parent's
			// QueryRepositoryID column, and a QueryRepository change is raised in both cases.
			if ((value == null)) {
				this.SetNull(this.QueryRepositoryIDColumn);
			}
			else {
				this.SetColumnValue(this.QueryRepositoryIDColumn, value, value.QueryRepositoryIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("QueryRepository"));
		}
		#endregion

		#region Properties
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn QueryRepositoryQueryOperatorIDColumn {
			get {
				// Forwards to the table's cached column, so every row shares one DataColumn
				// instance.
				return this.TypedTable.QueryRepositoryQueryOperatorIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QueryRepositoryQueryOperatorID {
			get {
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("QueryRepositoryQueryOperatorID", this.GetQueryRepositoryQueryOperatorIDImpl, out value)) {
					return value;
				}
				return this.GetQueryRepositoryQueryOperatorIDImpl();
			}
		}

		/// <summary>
		/// QueryRepositoryQueryOperatorID Core Getter
		/// </summary>
		/// <returns>The value from the Core cache</returns>
		private System.Guid GetQueryRepositoryQueryOperatorIDImpl() {

			return ((System.Guid) this.GetColumnValue(this.QueryRepositoryQueryOperatorIDColumn, typeof(System.Guid), false));
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn QueryRepositoryIDColumn {
			get {
				return this.TypedTable.QueryRepositoryIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QueryRepositoryID {
			get {
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("QueryRepositoryID", this.GetQueryRepositoryIDImpl, out value)) {
					return value;
				}
				return this.GetQueryRepositoryIDImpl();
			}
			// Writing the ID directly raises no PropertyChanged here, unlike the QueryRepository
			// parent setter, which raises one for the relation.
			set {
				if (!this.SetInterceptor<System.Guid>("QueryRepositoryID", value, this.SetQueryRepositoryIDImpl)) {
					this.SetQueryRepositoryIDImpl(value);
				}
			}
		}

		/// <summary>
		/// QueryRepositoryID Core Getter
		/// </summary>
		/// <returns>The value from the Core cache</returns>
		private System.Guid GetQueryRepositoryIDImpl() {

			return ((System.Guid) this.GetColumnValue(this.QueryRepositoryIDColumn, typeof(System.Guid), false));
		}

		/// <summary>
		/// QueryRepositoryID Core Setter
		/// </summary>
		private void SetQueryRepositoryIDImpl(System.Guid value) {

			// A plain column write of the raw Guid; no parent entity is involved.
			this.SetColumnValue(this.QueryRepositoryIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn QueryOperatorIDColumn {
			get {
				return this.TypedTable.QueryOperatorIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QueryOperatorID {
			get {
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("QueryOperatorID", this.GetQueryOperatorIDImpl, out value)) {
					return value;
				}
				return this.GetQueryOperatorIDImpl();
			}
			set {
				// Same path as QueryRepositoryID: interceptor first, then a direct column write
				// without a change notification.
				if (!this.SetInterceptor<System.Guid>("QueryOperatorID", value, this.SetQueryOperatorIDImpl)) {
					this.SetQueryOperatorIDImpl(value);
				}
			}
		}

		/// <summary>
		/// QueryOperatorID Core Getter
		/// </summary>
		/// <returns>The value from the Core cache</returns>
		private System.Guid GetQueryOperatorIDImpl() {

			return ((System.Guid) this.GetColumnValue(this.QueryOperatorIDColumn, typeof(System.Guid), false));
		}

		/// <summary>
		/// QueryOperatorID Core Setter
		/// </summary>
		private void SetQueryOperatorIDImpl(System.Guid value) {

			this.SetColumnValue(this.QueryOperatorIDColumn, value);
		}
		#endregion

		#region entity columns
		/// <summary>
		/// Static descriptors of the three columns, each naming the row type, column name, Guid
		/// type and ReadWrite access; this ID column differs from the other two only in its fifth
		/// argument.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn QueryRepositoryQueryOperatorIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QueryRepositoryQueryOperator), "QueryRepositoryQueryOperatorID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn QueryRepositoryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QueryRepositoryQueryOperator), "QueryRepositoryID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn QueryOperatorIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QueryRepositoryQueryOperator), "QueryOperatorID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		#endregion

	}

}
