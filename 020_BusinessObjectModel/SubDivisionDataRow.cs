/*
 * Abstract typed row over a SubDivisionDataTable that exposes the SubDivisionID, SubDivision and
 * Description columns and the child AllowedSubDivision list. Each value property first calls
 * GetInterceptor with its name and a delegate to a private Impl method. When that call returns
 * true the intercepted value is used; otherwise the Impl reads the column found through
 * TypedTable. Static EntityColumn descriptors describe the same three columns against the
 * SubDivision type, which SubDivisionDataTable creates for every new row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a row <see cref="SubDivisionDataTable"/> DataTable.
	/// </summary>
	[Serializable()]
	public abstract class SubDivisionDataRow : CYRETIXBusinessObject	, IRdbEntity {


		#region Constructors and Finalizers
		/// <summary>
		/// Initializes a new instance of the <see cref="SubDivisionDataRow"/> class.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		protected SubDivisionDataRow(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		#endregion

		#region Public Client API Methods
		/// <summary>
		/// Gets a typed version of the table that this row belongs to.
		/// </summary>
		/// <value>The typed table.</value>
		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		BindingBrowsable(false),
		]
		public SubDivisionDataTable TypedTable {
			// A direct cast, so a row held by a table of any other type throws
			// InvalidCastException here and in every column accessor that uses it.
			get {
				return (SubDivisionDataTable)this.Table;
			}
		}
		/// <summary>
		/// Static so the table type can be found without a row instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(SubDivisionDataTable);
		}

		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual string SqlWhereClause {
			// Returns an empty string and false for ForceSqlDistinct below unless a derived class
			// overrides them.
			get {
				return "";
			}
		}

		[
		BindingBrowsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced)
		]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		[
		RelationProperty("SubDivision_AllowedSubDivision", QueryDirection.ChildQuery)
		]
		public virtual ReadOnlyEntityList<AllowedSubDivision> AllowedSubDivisions {
			get {
				ReadOnlyEntityList<AllowedSubDivision> value;
				// The lambda defers the database read, so the interceptor can supply a value
				// without the Impl method running.
				if (GetInterceptor("AllowedSubDivisions", () => GetAllowedSubDivisionsImpl(), out value)) return value;
				return GetAllowedSubDivisionsImpl();
			}
		}
		private ReadOnlyEntityList<AllowedSubDivision> GetAllowedSubDivisionsImpl() {
			// The children are found through the SubDivision_AllowedSubDivision relation and come
			// back as a read-only list.
			return GetManagedChildren<AllowedSubDivision>(EntityRelations.SubDivision_AllowedSubDivision);
		}



		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		BindingBrowsable(false),
		]
		public virtual DataColumn SubDivisionIDColumn {
			get {
				// The table resolves and caches the DataColumn on first access, so later reads
				// reuse the same column object.
				return this.TypedTable.SubDivisionIDColumn;
			}
		}
		[
		DBDataType(typeof(Guid))
		]
		public virtual Guid SubDivisionID {
			get {
				Guid value;
				if (GetInterceptor("SubDivisionID", () => GetSubDivisionIDImpl(), out value)) return value;
				return GetSubDivisionIDImpl();
			}
		}
		private Guid GetSubDivisionIDImpl() {
			// The stored value is cast straight to Guid.
			return (Guid)this.GetColumnValue(this.SubDivisionIDColumn, typeof(Guid), false);
		}


		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		BindingBrowsable(false),
		]
		public virtual DataColumn SubDivisionColumn {
			get {
				return this.TypedTable.SubDivisionColumn;
			}
		}
		/// <summary>
		/// The attributes record a string column limited to 3 characters; Description below is
		/// limited to 80.
		/// </summary>
		[
		DBDataType(typeof(string)),
		MaxTextLength(3)		]
		public virtual string SubDivision {
			get {
				string value;
				if (GetInterceptor("SubDivision", () => GetSubDivisionImpl(), out value)) return value;
				return GetSubDivisionImpl();
			}
		}
		private string GetSubDivisionImpl() {
			return (string)this.GetColumnValue(this.SubDivisionColumn, typeof(string), false);
		}


		[
		EditorBrowsable(EditorBrowsableState.Advanced),
		BindingBrowsable(false),
		]
		public virtual DataColumn DescriptionColumn {
			get {
				return this.TypedTable.DescriptionColumn;
			}
		}
		[
		DBDataType(typeof(string)),
		MaxTextLength(80)		]
		public virtual string Description {
			get {
				string value;
				if (GetInterceptor("Description", () => GetDescriptionImpl(), out value)) return value;
				return GetDescriptionImpl();
			}
		}
		private string GetDescriptionImpl() {
			return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
		}




		/// <summary>
		/// The three descriptors differ only in column name, CLR type and the fifth argument, which
		/// is true for SubDivisionID alone.
		/// </summary>
		public static readonly EntityColumn SubDivisionIDEntityColumn = new EntityColumn(typeof(SubDivision), "SubDivisionID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SubDivisionEntityColumn = new EntityColumn(typeof(SubDivision), "SubDivision", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SubDivision), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion


	}// End of class

}// End of namespace
