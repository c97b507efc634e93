/*
 * Abstract typed data row for warehouse type codes, holding an ID, a Code, a Name and a
 * RowVersion, backed by WarehouseTypeCodeDataTable. Each value property reads and writes its
 * column through the table's cached DataColumn objects. Each get and set is first offered to
 * GetInterceptor or SetInterceptor, and falls back to a private accessor that reads or writes the
 * column directly. Static EntityColumn fields describe the four columns, and the SQL support
 * properties default to an empty WHERE clause and no forced DISTINCT.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Abstract class for WarehouseTypeCode data rows.
	/// </summary>
	[Serializable]
	public abstract class WarehouseTypeCodeDataRow : Entity, IRdbEntity
	{
		#region Column EntityColumn Fields
		/// <exclude/>
		public static readonly EntityColumn WarehouseTypeIDEntityColumn = new EntityColumn(typeof(WarehouseTypeCode), "WarehouseTypeID", typeof(Guid), false, true, false, default(DataSourceAccessType));
		/// <exclude/>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(WarehouseTypeCode), "Code", typeof(string), false, false, false, default(DataSourceAccessType));
		/// <exclude/>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(WarehouseTypeCode), "Name", typeof(string), false, false, false, default(DataSourceAccessType));
		/// <exclude/>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(WarehouseTypeCode), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
		#endregion Column EntityColumn Fields

		#region Constructors

		/// <exclude/>
		protected WarehouseTypeCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion
		
		#region Strongly Typed Row and Table

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public WarehouseTypeCodeDataTable TypedTable
		{
			get
			{
				// This is a direct cast, so if the row belongs to a table of any other type it
				// throws InvalidCastException. Every column property below goes through this
				// property.
				return (WarehouseTypeCodeDataTable)Table;
			}
		}

		#endregion
		
		#region CreateEntityTable

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			// Returns the table type paired with this row; WarehouseTypeCodeDataTable in turn
			// creates WarehouseTypeCode rows.
			return typeof(WarehouseTypeCodeDataTable);
		}

		#endregion
		
		#region Sql Query Generation Support
		
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause  
		{
			get { return _SqlWhereClause; }
		}
		
		/// <summary>
		/// The base property returns this empty string; because the property is virtual, a derived
		/// class can return its own clause.
		/// </summary>
		private const string _SqlWhereClause  = "";

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct  
		{
			get { return _ForceSqlDistinct; }
		}
		
		/// <summary>
		/// ForceSqlDistinct is also virtual and stays false unless a derived class overrides it.
		/// </summary>
		private const bool _ForceSqlDistinct  = false;

		#endregion

		#region Public Properties - WarehouseTypeID

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseTypeIDColumn
		{
			// The column is resolved through TypedTable. The first access looks it up by name, and
			// later accesses reuse the table's cached instance.
			get { return this.TypedTable.WarehouseTypeIDColumn; }
		}

		/// <remarks>
		/// Key field
		/// </remarks>

		/// <exclude/>
		[DBDataType(typeof(Guid))]
		public virtual Guid WarehouseTypeID
		{
			// Read-only key. GetInterceptor is given the private reader as a delegate; if it
			// returns true its out value is used, otherwise the column is read directly.
			get { Guid value; if (GetInterceptor<Guid>("WarehouseTypeID", _GetWarehouseTypeIDImpl, out value)) {return value;} else {return _GetWarehouseTypeIDImpl();} }
		}
		
		private Guid _GetWarehouseTypeIDImpl()
		{
			return (Guid)this.GetColumnValue(this.WarehouseTypeIDColumn, typeof(Guid), false);
		}

		#endregion

		#region Public Properties - Code

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn
		{
			get { return this.TypedTable.CodeColumn; }
		}

		/// <exclude/>
		[DBDataType(typeof(string))]
		[MaxTextLength(1)]
		public virtual string Code
		{
			// Code uses the same interceptor pattern as WarehouseTypeID. MaxTextLength(1) records
			// the limit as metadata; this getter and setter do not check it themselves.
			get { string value; if (GetInterceptor<string>("Code", _GetCodeImpl, out value)) {return value;} else {return _GetCodeImpl();} }
			// If SetInterceptor returns true, it has taken over the write, so the direct column
			// write is skipped.
			set	{ if (!SetInterceptor("Code", value, _SetCodeImpl)) {_SetCodeImpl(value);} }
		}
		
		private string _GetCodeImpl()
		{
			return (string)this.GetColumnValue(this.CodeColumn, typeof(string), false);
		}
		
		private void _SetCodeImpl(string value)
		{
			this.SetColumnValue(this.CodeColumn, value);
		}

		#endregion

		#region Public Properties - Name

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn
		{
			get { return this.TypedTable.NameColumn; }
		}

		/// <exclude/>
		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string Name
		{
			// Name follows the same pattern, with a declared maximum length of 35.
			get { string value; if (GetInterceptor<string>("Name", _GetNameImpl, out value)) {return value;} else {return _GetNameImpl();} }
			set	{ if (!SetInterceptor("Name", value, _SetNameImpl)) {_SetNameImpl(value);} }
		}
		
		private string _GetNameImpl()
		{
			return (string)this.GetColumnValue(this.NameColumn, typeof(string), false);
		}
		
		private void _SetNameImpl(string value)
		{
			this.SetColumnValue(this.NameColumn, value);
		}

		#endregion

		#region Public Properties - RowVersion

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get { return this.TypedTable.RowVersionColumn; }
		}

		/// <exclude/>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			// RowVersion is an int column with a public setter, unlike the read-only
			// WarehouseTypeID key.
			get { int value; if (GetInterceptor<int>("RowVersion", _GetRowVersionImpl, out value)) {return value;} else {return _GetRowVersionImpl();} }
			set	{ if (!SetInterceptor("RowVersion", value, _SetRowVersionImpl)) {_SetRowVersionImpl(value);} }
		}
		
		private int _GetRowVersionImpl()
		{
			// The cast unboxes the object that GetColumnValue returns, so that value must be a
			// boxed int.
			return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
		}
		
		private void _SetRowVersionImpl(int value)
		{
			this.SetColumnValue(this.RowVersionColumn, value);
		}

		#endregion

	}
}
