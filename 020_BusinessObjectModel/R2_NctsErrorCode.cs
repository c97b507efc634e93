using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Typed rows for the Ncts.NctsErrorCode database table.
	/// </summary>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class NctsErrorCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region DataColumn - public no virtual acceess properties and private column variables.

		public DataColumn NctsErrorCodeIDColumn { 
			get {
				if (mNctsErrorCodeIDColumn != null) return mNctsErrorCodeIDColumn;
				mNctsErrorCodeIDColumn = GetColumn("NctsErrorCodeID", true);
				return mNctsErrorCodeIDColumn;
			}
		}
		private DataColumn mNctsErrorCodeIDColumn;

		public DataColumn CodeColumn { 
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		private DataColumn mCodeColumn;

		public DataColumn ValueColumn { 
			get {
				if (mValueColumn != null) return mValueColumn;
				mValueColumn = GetColumn("Value", true);
				return mValueColumn;
			}
		}
		private DataColumn mValueColumn;

		public DataColumn DescriptionColumn { 
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		private DataColumn mDescriptionColumn;

		#endregion DataColumn - public no virtual acceess properties and private column variables.

		/// <summary>
		/// Creates a new <see cref="NctsErrorCodeDataTable"/> instance.
		/// </summary>
		public NctsErrorCodeDataTable() { }

		/// <summary>
		/// Add support for Binary Serialization.
		/// </summary>
		protected NctsErrorCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) { }

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseDataRecordTable{T}.NewRowFromBuilder"/>.
		/// </summary>
		override protected DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsErrorCode(pRowBuilder);
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.GetRowType"/>.
		/// </summary>
		override protected Type GetRowType() {
			return typeof(NctsErrorCode);
		}

		#region Properties: Initial SelectCommand, DeleteCommand, TableMappingInfo and NamingConvention

		/// <summary>
		/// Returns the default data source key assigned to this type during construction.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> containing the data source key.
		/// </returns>
		override public string DataSourceKeyName {
			get { return "default"; }
		}

		#endregion Properties:  Initial SelectCommand, DeleteCommand, TableMappingInfo and NamingConvention

		/// <summary>
		/// Creates and initializes a <see cref="RdbTableMappingInfo"/> based on the current Naming Convention and other properties.
		/// </summary>
		/// <returns>
		/// An initialized instance.
		/// </returns>
		override protected TableMappingInfo CreateTableMappingInfo() {
			
			RdbTableMappingInfo mi = new RdbTableMappingInfo(this as EntityTable);
			mi.SourceOwnerName = "Ncts";
			mi.SourceTableName = "NctsErrorCode";
			mi.ConcurrencyColumnName = "";

			mi.SourceColumnNames = "*";

			DataColumnMappingCollection tableMapping = mi.TableMapping.ColumnMappings;
			tableMapping.Clear();

			tableMapping.Add("NctsErrorCodeID", "NctsErrorCodeID");
			tableMapping.Add("Code", "Code");
			tableMapping.Add("Value", "Value");
			tableMapping.Add("Description", "Description");

			return mi;
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.UpdateTableMappingInfo"/>.
		/// </summary>
		override protected void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.InitColumnProperties"/>.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
NctsErrorCodeIDColumn.Caption = "NctsErrorCodeID";
CodeColumn.Caption = "Code";
ValueColumn.Caption = "Value";
DescriptionColumn.Caption = "Description";
		}
	}

	/// <summary>
	///  Typed rows for the Ncts.NctsErrorCode database table.
	/// </summary>
	[Serializable]
	public abstract class NctsErrorCodeDataRow :CYRETIXBusinessObject, IRdbEntity {

		#region Construction and Exists
		protected NctsErrorCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion Construction and Exists

		#region DataColumn and Property Accessor methods

		#region TypedTable - Returns the Typed Table of this row.

		/// <summary>
		/// Returns the Typed Table for this row object.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsErrorCodeDataTable TypedTable { get { return (NctsErrorCodeDataTable)Table; } }

		#endregion TypedTable - Returns the Typed Table of this row.

		#region GetTableType() returns System.Type of NctsErrorCodeDataTable.

		/// <summary>
		/// Returns the System.Type of <see cref="NctsErrorCodeDataTable"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NctsErrorCodeDataTable);
		}
		#endregion GetTableType() returns System.Type of NctsErrorCodeDataTable.

		#region SqlWhereClause - generated by the template to turn on native Sql.

		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion SqlWhereClause - generated by the template to turn on native Sql.

		#region NctsErrorCodeIDColumn - Accessor methods for property and DataColumn.

		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> which stores the raw object values for <see cref="NctsErrorCodeID"/>.
		/// </summary>
		/// <remarks>
		/// Allows direct access to the raw data store - DataColumns have built in type safety checking, allow null value representation and 
		/// formatting of values. See MSDN DataColumn documentation for more detail.
		/// </remarks>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsErrorCodeIDColumn { 
			get {
				return TypedTable.NctsErrorCodeIDColumn;
			}
		}
		/// <summary>
		/// Access and conversion of object stored in <see cref="System.Data.DataColumn"/> returned by <see cref="NctsErrorCodeIDColumn"/>.
		/// </summary>
		/// <remarks>
		/// Allows generic but cross database access to the raw data store. Preserves underlying database shape of object stored - for example
		/// auto incrementing, identity, types especially - but uses wrapping access to expose table data as common .NET framework objects - for
		/// example System.Guids, and System.Decimals.
		/// <para>
		/// Named string columns, for example, might be a char(32) in the database, but exposed as simple String objects in the .NET runtime.
		/// </para>
		/// </remarks>
		[FensaFen.Util.DBDataType(typeof(Guid))]
		public virtual Guid NctsErrorCodeID { 
			get	{
				Guid interceptedValue;
				if (GetInterceptor("NctsErrorCodeID", () => GetNctsErrorCodeIDImpl(), out interceptedValue)) return interceptedValue;
				return GetNctsErrorCodeIDImpl();
			}
		}
		private Guid GetNctsErrorCodeIDImpl() {
			return (System.Guid)GetColumnValue(NctsErrorCodeIDColumn, typeof(System.Guid), false);
		}
		#endregion NctsErrorCodeIDColumn - Accessor methods for property and DataColumn.

		#region CodeColumn - Accessor methods for property and DataColumn.

		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> which stores the raw object values for <see cref="Code"/>.
		/// </summary>
		/// <remarks>
		/// Allows direct access to the raw data store - DataColumns have built in type safety checking, allow null value representation and 
		/// formatting of values. See MSDN DataColumn documentation for more detail.
		/// </remarks>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn { 
			get {
				return TypedTable.CodeColumn;
			}
		}
		/// <summary>
		/// Access and conversion of object stored in <see cref="System.Data.DataColumn"/> returned by <see cref="CodeColumn"/>.
		/// </summary>
		/// <remarks>
		/// Allows generic but cross database access to the raw data store. Preserves underlying database shape of object stored - for example
		/// auto incrementing, identity, types especially - but uses wrapping access to expose table data as common .NET framework objects - for
		/// example System.Guids, and System.Decimals.
		/// <para>
		/// Named string columns, for example, might be a char(32) in the database, but exposed as simple String objects in the .NET runtime.
		/// </para>
		/// </remarks>
		[FensaFen.Util.MaxTextLength(2)]
		[FensaFen.Util.DBDataType(typeof(String))]
		public virtual String Code { 
			get	{
				String interceptedValue;
				if (GetInterceptor("Code", () => GetCodeImpl(), out interceptedValue)) return interceptedValue;
				return GetCodeImpl();
			}

			set	{
				if (SetInterceptor("Code", value, v => SetCodeImpl(v))) return;
				SetCodeImpl(value);
			}
		}
		private String GetCodeImpl() {
			return (System.String)GetColumnValue(CodeColumn, typeof(System.String), false);
		}
		private void SetCodeImpl(String value) {
			SetColumnValue(CodeColumn, value);
		}
		#endregion CodeColumn - Accessor methods for property and DataColumn.

		#region ValueColumn - Accessor methods for property and DataColumn.

		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> which stores the raw object values for <see cref="Value"/>.
		/// </summary>
		/// <remarks>
		/// Allows direct access to the raw data store - DataColumns have built in type safety checking, allow null value representation and 
		/// formatting of values. See MSDN DataColumn documentation for more detail.
		/// </remarks>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ValueColumn { 
			get {
				return TypedTable.ValueColumn;
			}
		}
		/// <summary>
		/// Access and conversion of object stored in <see cref="System.Data.DataColumn"/> returned by <see cref="ValueColumn"/>.
		/// </summary>
		/// <remarks>
		/// Allows generic but cross database access to the raw data store. Preserves underlying database shape of object stored - for example
		/// auto incrementing, identity, types especially - but uses wrapping access to expose table data as common .NET framework objects - for
		/// example System.Guids, and System.Decimals.
		/// <para>
		/// Named string columns, for example, might be a char(32) in the database, but exposed as simple String objects in the .NET runtime.
		/// </para>
		/// </remarks>
		[FensaFen.Util.MaxTextLength(100)]
		[FensaFen.Util.DBDataType(typeof(String))]
		public virtual String Value { 
			get	{
				String interceptedValue;
				if (GetInterceptor("Value", () => GetValueImpl(), out interceptedValue)) return interceptedValue;
				return GetValueImpl();
			}

			set	{
				if (SetInterceptor("Value", value, v => SetValueImpl(v))) return;
				SetValueImpl(value);
			}
		}
		private String GetValueImpl() {
			return (System.String)GetColumnValue(ValueColumn, typeof(System.String), false);
		}
		private void SetValueImpl(String value) {
			SetColumnValue(ValueColumn, value);
		}
		#endregion ValueColumn - Accessor methods for property and DataColumn.

		#region DescriptionColumn - Accessor methods for property and DataColumn.

		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> which stores the raw object values for <see cref="Description"/>.
		/// </summary>
		/// <remarks>
		/// Allows direct access to the raw data store - DataColumns have built in type safety checking, allow null value representation and 
		/// formatting of values. See MSDN DataColumn documentation for more detail.
		/// </remarks>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DescriptionColumn { 
			get {
				return TypedTable.DescriptionColumn;
			}
		}
		/// <summary>
		/// Access and conversion of object stored in <see cref="System.Data.DataColumn"/> returned by <see cref="DescriptionColumn"/>.
		/// </summary>
		/// <remarks>
		/// Allows generic but cross database access to the raw data store. Preserves underlying database shape of object stored - for example
		/// auto incrementing, identity, types especially - but uses wrapping access to expose table data as common .NET framework objects - for
		/// example System.Guids, and System.Decimals.
		/// <para>
		/// Named string columns, for example, might be a char(32) in the database, but exposed as simple String objects in the .NET runtime.
		/// </para>
		/// </remarks>
		[FensaFen.Util.MaxTextLength(350)]
		[FensaFen.Util.DBDataType(typeof(String))]
		public virtual String Description { 
			get	{
				String interceptedValue;
				if (GetInterceptor("Description", () => GetDescriptionImpl(), out interceptedValue)) return interceptedValue;
				return GetDescriptionImpl();
			}

			set	{
				if (SetInterceptor("Description", value, v => SetDescriptionImpl(v))) return;
				SetDescriptionImpl(value);
			}
		}
		private String GetDescriptionImpl() {
			return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), false);
		}
		private void SetDescriptionImpl(String value) {
			SetColumnValue(DescriptionColumn, value);
		}
		#endregion DescriptionColumn - Accessor methods for property and DataColumn.
		#endregion DataColumn and Property accessor methods

		#region Column and Property Entity Properties:  NctsErrorCodeIDEntityColumn, NctsErrorCodeID, CodeEntityColumn, Code, ValueEntityColumn, Value, DescriptionEntityColumn, Description

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="NctsErrorCodeID"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn NctsErrorCodeIDEntityColumn = new EntityColumn(typeof(NctsErrorCode), "NctsErrorCodeID", typeof(Guid), false, true, false, default(DataSourceAccessType));

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="Code"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsErrorCode), "Code", typeof(String), false, false, false, default(DataSourceAccessType));

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="Value"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn ValueEntityColumn = new EntityColumn(typeof(NctsErrorCode), "Value", typeof(String), false, false, false, default(DataSourceAccessType));

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="Description"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsErrorCode), "Description", typeof(String), false, false, false, default(DataSourceAccessType));
		#endregion Column and Property Entity Properties:  NctsErrorCodeIDEntityColumn, NctsErrorCodeID, CodeEntityColumn, Code, ValueEntityColumn, Value, DescriptionEntityColumn, Description
	}
}
