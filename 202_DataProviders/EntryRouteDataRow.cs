using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Transactions;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce{
	#region Entity Class
	/// <summary>
	/// <para>Represents a row in the DataTable class corresponding to the <c>EntryRoute</c> table.</para>
	/// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[SerializableAttribute()]
	public abstract class EntryRouteDataRow : DeclarationBusinessObjectBase, IRdbEntity {

		#region Constructors

		/// <summary>
		/// Creates an instance using the specified DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder">The builder used to create the underlying data row.</param>
		protected EntryRouteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		#endregion

		#region Static properties

		/// <summary>
		/// Gets the <see cref="DataColumn" /> instance containing metadata about the 
		/// <c>EntryRouteID</c> column in the physical database.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property may be used to access extended property metadata 
		/// about the corresponding physical database column.
		/// </para>
		/// </remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn EntryRouteIDColumn {
			get { return TypedTable.EntryRouteIDColumn; }
		}

		/// <summary>
		/// Gets the value of the physical table column 
		/// with the same name as the <c>EntryRouteIDColumn</c> property.
		/// </summary>
		/// <seealso cref="EntryRouteIDColumn" />	
		[DBDataTypeAttribute(typeof(Guid))]
		public virtual Guid EntryRouteID {
			get {
				Guid value; 
				if (GetInterceptor<Guid>("EntryRouteID", GetEntryRouteIDImpl,  out value)) return value; 
				return GetEntryRouteIDImpl();
			}
		}
		private Guid GetEntryRouteIDImpl() {
			return (System.Guid)GetColumnValue(EntryRouteIDColumn, typeof(System.Guid) , /*nullable*/ false);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn" /> instance containing metadata about the 
		/// <c>Code</c> column in the physical database.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property may be used to access extended property metadata 
		/// about the corresponding physical database column.
		/// </para>
		/// </remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn CodeColumn {
			get { return TypedTable.CodeColumn; }
		}

		/// <summary>
		/// Gets the value of the physical table column 
		/// with the same name as the <c>CodeColumn</c> property.
		/// </summary>
		/// <seealso cref="CodeColumn" />	
		[MaxTextLengthAttribute(2)]
		[DBDataTypeAttribute(typeof(string))]
		public virtual string Code {
			get {
				string value; 
				if (GetInterceptor<string>("Code", GetCodeImpl,  out value)) return value; 
				return GetCodeImpl();
			}
			set {
				if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value);
			}
		}
		private string GetCodeImpl() {
			return (string)GetColumnValue(CodeColumn, typeof(string) , /*nullable*/ false);
		}
		private void SetCodeImpl(string value) {
			SetColumnValue(CodeColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn" /> instance containing metadata about the 
		/// <c>Description</c> column in the physical database.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property may be used to access extended property metadata 
		/// about the corresponding physical database column.
		/// </para>
		/// </remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DescriptionColumn {
			get { return TypedTable.DescriptionColumn; }
		}

		/// <summary>
		/// Gets the value of the physical table column 
		/// with the same name as the <c>DescriptionColumn</c> property.
		/// </summary>
		/// <seealso cref="DescriptionColumn" />	
		[MaxTextLengthAttribute(100)]
		[DBDataTypeAttribute(typeof(string))]
		public virtual string Description {
			get {
				string value; 
				if (GetInterceptor<string>("Description", GetDescriptionImpl,  out value)) return value; 
				return GetDescriptionImpl();
			}
			set {
				if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
			}
		}
		private string GetDescriptionImpl() {
			return (string)GetColumnValue(DescriptionColumn, typeof(string) , /*nullable*/ true);
		}
		private void SetDescriptionImpl(string value) {
			SetColumnValue(DescriptionColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn" /> instance containing metadata about the 
		/// <c>ModifiedOn</c> column in the physical database.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property may be used to access extended property metadata 
		/// about the corresponding physical database column.
		/// </para>
		/// </remarks>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Gets the value of the physical table column 
		/// with the same name as the <c>ModifiedOnColumn</c> property.
		/// </summary>
		/// <seealso cref="ModifiedOnColumn" />	
		[DBDataTypeAttribute(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? value; 
				if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl,  out value)) return value; 
				return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
			}
		}
		private DateTime? GetModifiedOnImpl() {
			return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime) , /*nullable*/ true);
		}
		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion Properties

		#region Column ColumnName fields
		/// <summary>
		/// Represents an <see cref="EntityColumn" /> instance that can be used for databinding.
		/// Populated with metadata pertaining to the corresponding column in an <see cref="EntryRoute" /> row.
        /// Note that instances do not represent actual data and are <c>static</c>.
		/// </summary>
		/// <remarks>
		/// Do not use it to access extended property metadata 
		/// about the corresponding physical database column.
		/// Columns in the physical database can only be associated 
		/// with the separate DataTable and DataRow classes.
		/// </remarks>
		public static readonly EntityColumn EntryRouteIDEntityColumn = new EntityColumn(
			typeof(EntryRoute), "EntryRouteID", typeof(System.Guid), /* isNullable */ false, /* isPrimaryKey */ true, /* isForeignKey */ false);
		/// <summary>
		/// Represents an <see cref="EntityColumn" /> instance that can be used for databinding.
		/// Populated with metadata pertaining to the corresponding column in an <see cref="EntryRoute" /> row.
        /// Note that instances do not represent actual data and are <c>static</c>.
		/// </summary>
		/// <remarks>
		/// Do not use it to access extended property metadata 
		/// about the corresponding physical database column.
		/// Columns in the physical database can only be associated 
		/// with the separate DataTable and DataRow classes.
		/// </remarks>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
			typeof(EntryRoute), "Code", typeof(string), /* isNullable */ false, /* isPrimaryKey */ false, /* isForeignKey */ false);
		/// <summary>
		/// Represents an <see cref="EntityColumn" /> instance that can be used for databinding.
		/// Populated with metadata pertaining to the corresponding column in an <see cref="EntryRoute" /> row.
        /// Note that instances do not represent actual data and are <c>static</c>.
		/// </summary>
		/// <remarks>
		/// Do not use it to access extended property metadata 
		/// about the corresponding physical database column.
		/// Columns in the physical database can only be associated 
		/// with the separate DataTable and DataRow classes.
		/// </remarks>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
			typeof(EntryRoute), "Description", typeof(string), /* isNullable */ true, /* isPrimaryKey */ false, /* isForeignKey */ false);
		/// <summary>
		/// Represents an <see cref="EntityColumn" /> instance that can be used for databinding.
		/// Populated with metadata pertaining to the corresponding column in an <see cref="EntryRoute" /> row.
        /// Note that instances do not represent actual data and are <c>static</c>.
		/// </summary>
		/// <remarks>
		/// Do not use it to access extended property metadata 
		/// about the corresponding physical database column.
		/// Columns in the physical database can only be associated 
		/// with the separate DataTable and DataRow classes.
		/// </remarks>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
			typeof(EntryRoute), "ModifiedOn", typeof(System.DateTime), /* isNullable */ true, /* isPrimaryKey */ false, /* isForeignKey */ false);
#endregion

		#region Schema property-access methods

		/// <summary>
		/// Gets the DataTable class corresponding to this DataRow class.
		/// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
		public EntryRouteDataTable TypedTable {
			get { return (EntryRouteDataTable) Table; }
		}

        /// <summary>
        /// For internal usage.
        /// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(EntryRouteDataTable);
		}
	
		/// <summary>
		/// For internal usage.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual string SqlWhereClause {
		    get { return ""; }
	    }
		/// <summary>
		/// For internal usage.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual bool ForceSqlDistinct {
		    get { return false; }
	    }
		#endregion

	}

	#endregion
}
