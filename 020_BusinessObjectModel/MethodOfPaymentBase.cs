/*
 * Binds the MethodOfPayment source table to a typed DataTable and an abstract typed row base. The
 * table builds MethodOfPayment rows from a DataRowBuilder, finds its three DataColumn objects by
 * name on first use and caches them, and describes the source mapping in CreateTableMappingInfo.
 * The row base exposes ID, Code and Name as typed properties that read and write through the
 * table's cached columns. Each accessor first passes the call to an interceptor and goes to the
 * column directly only when the interceptor does not handle it. No concurrency column is set; Code
 * and Name can be written, while the ID has only a getter.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;

	using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class MethodOfPaymentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		// Columns ...
		private DataColumn mMethodOfPaymentIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mNameColumn;

		public MethodOfPaymentDataTable() {}

#region Constructors
		// Serialiation ctor
		protected MethodOfPaymentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
#endregion

#region Methods
		/// <summary>
		/// Creates a typed row from any DataRowBuilder object.
		/// </summary>
		/// <param name="rowBuilder">The DataRowBuilder to use to create the new MethodOfPayment object.</param>
		/// <returns>A new MethodOfPayment object.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// The object returned here must be of the type GetRowType reports, so both methods
			// name MethodOfPayment and must change together.
			return new MethodOfPayment(pRowBuilder);
		}

		/// <summary>
		/// Get the Type for the row objects in this table.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(MethodOfPayment);
		}
		#endregion

		#region Properties
		public override String DataSourceKeyName {
			// Every instance returns the same fixed key; nothing here can pick another data source
			// at run time.
			get { return "default"; }
		}
		#endregion

#region Columns
		public DataColumn MethodOfPaymentIDColumn {
			get {
				// On first access the column is found by name and cached in the field, and later
				// calls return the cached object. If the lookup returns null, the field stays null
				// and the next access looks the column up again.
				if (null != mMethodOfPaymentIDColumn) return mMethodOfPaymentIDColumn;
				mMethodOfPaymentIDColumn = GetColumn("MethodOfPaymentID", true);
				return mMethodOfPaymentIDColumn;
			}
		}
		public DataColumn CodeColumn {
			get {
				if (null != mCodeColumn) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		public DataColumn NameColumn {
			get {
				if (null != mNameColumn) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
#endregion
		protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
            mi.SourceOwnerName = "Declaration";
            mi.SourceTableName = "MethodOfPayment";
			// The string is empty, so no column is named for concurrency on this table.
			mi.ConcurrencyColumnName = "";
			mi.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection columnMappings = mi.TableMapping.ColumnMappings;
			// Clearing first makes the collection hold exactly the three entries below, and each
			// entry maps a source column to the DataTable column of the same name.
			columnMappings.Clear();
			columnMappings.Add("MethodOfPaymentID", "MethodOfPaymentID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Name", "Name");
            return mi;
		}

		protected override void UpdateTableMappingInfo() {
			// This only calls the base method and adds no table-specific adjustment.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base setup runs first, and then each caption is set to the column's own name.
			// Reading the column properties here also fills their cached fields.
			base.InitColumnProperties();
        	MethodOfPaymentIDColumn.Caption = "MethodOfPaymentID";
			CodeColumn.Caption = "Code";
			NameColumn.Caption = "Name";
		}
	}

	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	[Serializable]
	public abstract class MethodOfPaymentDataRow : CYRETIXBusinessObject, IRdbEntity {
		protected MethodOfPaymentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// The cast of the owning table throws InvalidCastException if the row belongs to a table
		/// of another type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public MethodOfPaymentDataTable TypedTable { get { return (MethodOfPaymentDataTable)Table; } }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() { return typeof(MethodOfPaymentDataTable); }

		/// <summary>
		/// This and ForceSqlDistinct below are virtual defaults (an empty clause and false) that
		/// derived rows may override.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }
        #region Columns
		/// <summary>
		/// These are static descriptors shared by all rows. The ID descriptor is the only one whose
		/// fifth argument is true, and all three are marked ReadWrite.
		/// </summary>
		public readonly static EntityColumn MethodOfPaymentIDEntityColumn = new EntityColumn(typeof(MethodOfPayment), "MethodOfPaymentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public readonly static EntityColumn CodeEntityColumn = new EntityColumn(typeof(MethodOfPayment), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public readonly static EntityColumn NameEntityColumn = new EntityColumn(typeof(MethodOfPayment), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MethodOfPaymentIDColumn { get { return TypedTable.MethodOfPaymentIDColumn; } }

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid MethodOfPaymentID {
			get { 
				// If the interceptor reports that it handled the read, its out value is returned;
				// otherwise the Impl method reads the column directly. The Impl method is also
				// handed to the interceptor, so the interceptor can call it itself.
				System.Guid ret;if (GetInterceptor<System.Guid>("MethodOfPaymentID", GetMethodOfPaymentIDImpl, out ret)) return ret; else return GetMethodOfPaymentIDImpl();
			}
		} 
		private System.Guid GetMethodOfPaymentIDImpl() { 
			// Reads through the DataTable's cached column and casts the result to Guid.
			return (System.Guid)GetColumnValue(MethodOfPaymentIDColumn, typeof(System.Guid), false); 
		} 
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

		/// <summary>
		/// The MaxTextLength attributes limit Code to one character and Name, below, to 32
		/// characters.
		/// </summary>
		[MaxTextLength(1), DBDataType(typeof(string))]
		public virtual string Code {
			get { 
				string ret;if (GetInterceptor<string>("Code", GetCodeImpl, out ret)) return ret; else return GetCodeImpl();
			}
			set {
				// When SetInterceptor returns false the write was not handled, so the value goes
				// straight into the column. When it returns true, the direct write is skipped.
				if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value);
			}
		} 
		private string GetCodeImpl() { 
			return (string)GetColumnValue(CodeColumn, typeof(string), false); 
		} 

		private void SetCodeImpl(string value) {
			SetColumnValue(CodeColumn, value);
		}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

		[MaxTextLength(32), DBDataType(typeof(string))]
		public virtual string Name {
			get { 
				string ret;if (GetInterceptor<string>("Name", GetNameImpl, out ret)) return ret; else return GetNameImpl();
			}
			set {
				// This follows the same pattern as Code: the direct column write happens only when
				// SetInterceptor returns false.
				if (!SetInterceptor<string>("Name", value, SetNameImpl)) SetNameImpl(value);
			}
		} 
		private string GetNameImpl() { 
			return (string)GetColumnValue(NameColumn, typeof(string), false); 
		} 

		private void SetNameImpl(string value) {
			SetColumnValue(NameColumn, value);
		}
		#endregion
    }
}
