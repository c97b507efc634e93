/*
 * Exposes one package kind row as typed properties. Each getter asks GetInterceptor first and
 * falls back to a private Impl method that reads the column through GetColumnValue; each setter
 * asks SetInterceptor first and falls back to an Impl method that calls SetColumnValue. The
 * columns come from TypedTable, so the row works only while its Table is a PackageKindDataTable.
 * Static EntityColumn fields describe the same five columns without needing a row.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Schema;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.SecurityObjectModel {
	[Serializable]
	public abstract class PackageKindDataRow : CyretixBusinessObject, IRdbEntity {

		protected PackageKindDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }


		#region Table Property

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public PackageKindDataTable TypedTable {
			get {
				// The cast throws InvalidCastException if the row's table is of another type; rows
				// made by PackageKindDataTable.NewRowFromBuilder meet this.
				return (PackageKindDataTable)Table;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Gives the table class from the row type, without needing an instance.
			return typeof(PackageKindDataTable);
		}
		#endregion


		/// <summary>
		/// Gets the SQL for the WHERE clause of any SELECT statements for this IRdbEntity.
		/// </summary>
		/// <returns>The desired SQL - the WHERE keyword should not be included.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual String SqlWhereClause {
			get {
				return "";
			}
		}

		/// <summary>
		/// Gets whether the SELECT statement for the entity should use the DISTINCT clause
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PackageKindIDColumn {
			get {
				// Each Impl method reaches its column through a virtual property like this one, so
				// overriding it changes which column both the getter and the setter use.
				return TypedTable.PackageKindIDColumn;
			}
		}

		/// <summary>
		/// Read-only: unlike the other four properties, PackageKindID has no setter.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid PackageKindID {
			get {
				Guid value;
				// When the interceptor returns true, its out value is returned and the column is
				// not read.
				if (GetInterceptor("PackageKindID", GetPackageKindIDImpl, out value)) return value;
				return GetPackageKindIDImpl();
			}
		}


		private Guid GetPackageKindIDImpl() {
				// The third argument is false here, as for Code and IsBulkKind, and true only for
				// Description and ModifiedOn; this matches the fourth EntityColumn argument below.
				return (Guid)GetColumnValue(PackageKindIDColumn, typeof(Guid), false);
		}

		#region Property Column 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CodeColumn {
			get {
				return TypedTable.CodeColumn;
			}
		}

		/// <summary>
		/// The setter does not check the length limit itself; it passes the value straight to the
		/// interceptor or to SetCodeImpl.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(String))]
		public virtual String Code {
			get {
				String value;
				if (GetInterceptor("Code", GetCodeImpl, out value)) return value;
				return GetCodeImpl();
			}
			set {
				// A true result from SetInterceptor returns before SetCodeImpl runs.
				if (SetInterceptor("Code", value, SetCodeImpl)) return;
				SetCodeImpl(value);
			}
		}


		private String GetCodeImpl() {
				return (String)GetColumnValue(CodeColumn, typeof(String), false);
		}


		private void SetCodeImpl(String value) {
				SetColumnValue(CodeColumn, value);
		}
		#endregion
		
		#region Property Column 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}

		[MaxTextLength(100)]
		[DBDataType(typeof(String))]
		public virtual String Description {
			get {
				String value;
				if (GetInterceptor("Description", GetDescriptionImpl, out value)) return value;
				return GetDescriptionImpl();
			}
			set {
				if (SetInterceptor("Description", value, SetDescriptionImpl)) return;
				SetDescriptionImpl(value);
			}
		}


		private String GetDescriptionImpl() {
				return (String)GetColumnValue(DescriptionColumn, typeof(String), true);
		}


		private void SetDescriptionImpl(String value) {
				SetColumnValue(DescriptionColumn, value);
		}
		#endregion
		
		#region Property Column 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}

		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? value;
				if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out value)) return value;
				return GetModifiedOnImpl();
			}
			set {
				if (SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) return;
				SetModifiedOnImpl(value);
			}
		}


		private DateTime? GetModifiedOnImpl() {
				// The cast to DateTime? means a null result unboxes to null instead of throwing.
				return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}


		private void SetModifiedOnImpl(DateTime? value) {
				SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion
		
		#region Property Column 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsBulkKindColumn {
			get {
				return TypedTable.IsBulkKindColumn;
			}
		}

		[DBDataType(typeof(Boolean))]
		public virtual bool IsBulkKind {
			get {
				bool value;
				if (GetInterceptor("IsBulkKind", GetIsBulkKindImpl, out value)) return value;
				return GetIsBulkKindImpl();
			}
			set {
				if (SetInterceptor("IsBulkKind", value, SetIsBulkKindImpl)) return;
				SetIsBulkKindImpl(value);
			}
		}


		private bool GetIsBulkKindImpl() {
				// Unboxing a null result to bool would throw here, unlike the nullable ModifiedOn
				// read.
				return (bool)GetColumnValue(IsBulkKindColumn, typeof(bool), false);
		}


		private void SetIsBulkKindImpl(bool value) {
				SetColumnValue(IsBulkKindColumn, value);
		}
		#endregion
		
		#region EntityColumn Columns
		/// <summary>
		/// Only this column sets the second flag to true; the first flag is true only for
		/// Description and ModifiedOn.
		/// </summary>
		public static readonly EntityColumn PackageKindIDEntityColumn = 
				new EntityColumn(typeof(PackageKind),"PackageKindID", typeof(Guid), false,true, false, default(DataSourceAccessType));

		public static readonly EntityColumn CodeEntityColumn = 
				new EntityColumn(typeof(PackageKind),"Code", typeof(string), false,false, false, default(DataSourceAccessType));

		public static readonly EntityColumn DescriptionEntityColumn = 
				new EntityColumn(typeof(PackageKind),"Description", typeof(string), true,false, false, default(DataSourceAccessType));

		public static readonly EntityColumn ModifiedOnEntityColumn = 
				new EntityColumn(typeof(PackageKind),"ModifiedOn", typeof(DateTime), true,false, false, default(DataSourceAccessType));

		public static readonly EntityColumn IsBulkKindEntityColumn = 
				new EntityColumn(typeof(PackageKind),"IsBulkKind", typeof(bool), false,false, false, default(DataSourceAccessType));
		#endregion

	}
}
