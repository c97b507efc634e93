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
	/// Entity for a row of the Ncts.NctsErrorDataItemCode database table.
	/// </summary>
	[Serializable]
	public sealed class NctsErrorDataItemCode : NctsErrorDataItemCodeDataRow {

		private NctsErrorDataItemCode() : this(null) { }

		public NctsErrorDataItemCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}

	/// <summary>
	/// Typed rows for the Ncts.NctsErrorDataItemCode database table.
	/// </summary>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class NctsErrorDataItemCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region DataColumn - public no virtual acceess properties and private column variables.

		public DataColumn NctsErrorDataItemCodeIDColumn { 
			get {
				if (mNctsErrorDataItemCodeIDColumn != null) return mNctsErrorDataItemCodeIDColumn;
				mNctsErrorDataItemCodeIDColumn = GetColumn("NctsErrorDataItemCodeID", true);
				return mNctsErrorDataItemCodeIDColumn;
			}
		}
		private DataColumn mNctsErrorDataItemCodeIDColumn;

		public DataColumn CodeColumn { 
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		private DataColumn mCodeColumn;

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
		/// Creates a new <see cref="NctsErrorDataItemCodeDataTable"/> instance.
		/// </summary>
		public NctsErrorDataItemCodeDataTable() { }

		/// <summary>
		/// Add support for Binary Serialization.
		/// </summary>
		protected NctsErrorDataItemCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) { }

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseDataRecordTable{T}.NewRowFromBuilder"/>.
		/// </summary>
		override protected DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsErrorDataItemCode(pRowBuilder);
		}

		/// <summary>
		/// See <see cref="FensaFen.Persistence.BaseEntityTable.GetRowType"/>.
		/// </summary>
		override protected Type GetRowType() {
			return typeof(NctsErrorDataItemCode);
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
			mi.SourceTableName = "NctsErrorDataItemCode";
			mi.ConcurrencyColumnName = "";

			mi.SourceColumnNames = "*";

			DataColumnMappingCollection tableMapping = mi.TableMapping.ColumnMappings;
			tableMapping.Clear();

			tableMapping.Add("NctsErrorDataItemCodeID", "NctsErrorDataItemCodeID");
			tableMapping.Add("Code", "Code");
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
NctsErrorDataItemCodeIDColumn.Caption = "NctsErrorDataItemCodeID";
CodeColumn.Caption = "Code";
DescriptionColumn.Caption = "Description";
		}
	}

	/// <summary>
	///  Typed rows for the Ncts.NctsErrorDataItemCode database table.
	/// </summary>
	[Serializable]
	public abstract class NctsErrorDataItemCodeDataRow :CYRETIXBusinessObject, IRdbEntity {

		#region Construction and Exists
		protected NctsErrorDataItemCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion Construction and Exists

		#region DataColumn and Property Accessor methods

		#region TypedTable - Returns the Typed Table of this row.

		/// <summary>
		/// Returns the Typed Table for this row object.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsErrorDataItemCodeDataTable TypedTable { get { return (NctsErrorDataItemCodeDataTable)Table; } }

		#endregion TypedTable - Returns the Typed Table of this row.

		#region GetTableType() returns System.Type of NctsErrorDataItemCodeDataTable.

		/// <summary>
		/// Returns the System.Type of <see cref="NctsErrorDataItemCodeDataTable"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NctsErrorDataItemCodeDataTable);
		}
		#endregion GetTableType() returns System.Type of NctsErrorDataItemCodeDataTable.

		#region SqlWhereClause - generated by the template to turn on native Sql.

		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion SqlWhereClause - generated by the template to turn on native Sql.

		#region NctsErrorDataItemCodeIDColumn - Accessor methods for property and DataColumn.

		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> which stores the raw object values for <see cref="NctsErrorDataItemCodeID"/>.
		/// </summary>
		/// <remarks>
		/// Allows direct access to the raw data store - DataColumns have built in type safety checking, allow null value representation and 
		/// formatting of values. See MSDN DataColumn documentation for more detail.
		/// </remarks>
		[FensaFen.Util.BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsErrorDataItemCodeIDColumn { 
			get {
				return TypedTable.NctsErrorDataItemCodeIDColumn;
			}
		}
		/// <summary>
		/// Access and conversion of object stored in <see cref="System.Data.DataColumn"/> returned by <see cref="NctsErrorDataItemCodeIDColumn"/>.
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
		public virtual Guid NctsErrorDataItemCodeID { 
			get	{
				Guid interceptedValue;
				if (GetInterceptor("NctsErrorDataItemCodeID", () => GetNctsErrorDataItemCodeIDImpl(), out interceptedValue)) return interceptedValue;
				return GetNctsErrorDataItemCodeIDImpl();
			}
		}
		private Guid GetNctsErrorDataItemCodeIDImpl() {
			return (System.Guid)GetColumnValue(NctsErrorDataItemCodeIDColumn, typeof(System.Guid), false);
		}
		#endregion NctsErrorDataItemCodeIDColumn - Accessor methods for property and DataColumn.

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
		[FensaFen.Util.MaxTextLength(3)]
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
		[FensaFen.Util.MaxTextLength(100)]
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

		#region Column and Property Entity Properties:  NctsErrorDataItemCodeIDEntityColumn, NctsErrorDataItemCodeID, CodeEntityColumn, Code, DescriptionEntityColumn, Description

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="NctsErrorDataItemCodeID"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn NctsErrorDataItemCodeIDEntityColumn = new EntityColumn(typeof(NctsErrorDataItemCode), "NctsErrorDataItemCodeID", typeof(Guid), false, true, false, default(DataSourceAccessType));

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="Code"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsErrorDataItemCode), "Code", typeof(String), false, false, false, default(DataSourceAccessType));

		/// <summary>
		/// Returns the <see cref="FensaFen.Persistence.EntityColumn"/> descriptor for the <see cref="Description"/> property.
		/// </summary>
		/// <remarks>
		/// Used to establish as generic a manner as possible the attributes of this column and allow references to this column when building
		/// <see cref="FensaFen.Persistence.EntityQuery"/> or in direct data store operations such as fetching children in navigation
		/// properties or calling <see cref="FensaFen.Persistence.PersistenceManager"/> methods.
		/// </remarks>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsErrorDataItemCode), "Description", typeof(String), false, false, false, default(DataSourceAccessType));
		#endregion Column and Property Entity Properties:  NctsErrorDataItemCodeIDEntityColumn, NctsErrorDataItemCodeID, CodeEntityColumn, Code, DescriptionEntityColumn, Description
	}
}
