/*
 * Typed row base for Container entities over an ADO.NET DataRow. Each property reads or writes a
 * column of the typed ContainerDataTable through the base class's GetColumnValue and
 * SetColumnValue. Before that, it offers the access to GetInterceptor or SetInterceptor, which can
 * supply the value or take over the write. Column objects are fetched from TypedTable on each
 * call, so they follow the table the row belongs to. The DeclarationItem relation is kept in the
 * ItemID column: reading resolves the parent row, and writing copies the parent's ItemID or nulls
 * the column. Static EntityColumn descriptors hold per-column metadata such as key and
 * nullability.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Data.SqlClient;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable()]
	public abstract class ContainerDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
		#region Constructors
		///<summary>
		///Initialize new row object; callable only from generated subclass; see <see cref="FensaFen.Persistence.PersistenceManager.CreateEntity"/>.
		///</summary>
		///<param name="pRowBuilder">DataRowBuilder supplied by the framework.</param>
		protected ContainerDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
		#region Typed Table Access
		///<summary>
		///Access the entity's corresponding typed table.
		///</summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ContainerDataTable TypedTable
		{
			get
			{
				// Casts the untyped DataTable, and every column accessor below goes through this
				// property, so a row held by any other table type fails here with
				// InvalidCastException.
				return (ContainerDataTable) base.Table;
			}
		}
		///<summary>
		///Gets the corresponding typed table's CLR type.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(ContainerDataTable);
		}
		#endregion
		#region Query Helpers
		///<summary>
		///Local SQL filter to be hooked into entity queries
		///</summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get
			{
				// An empty filter adds no local restriction to entity queries unless a subclass
				// overrides it.
				return "";
			}
		}
		///<summary>
		///Setting to force any query using this Entity to include the DISTINCT modifier in any local SQL select.
		///</summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}
		#endregion
		#region Relation Properties
		///<summary>
		///Backing store for DeclarationItem relation.
		///</summary>
		[RelationProperty("DeclarationItem_Container", QueryDirection.ParentQuery)]
		public virtual DeclarationItem DeclarationItem {
			get
			{
				DeclarationItem result;
				// When the interceptor reports true, its out value is returned and the parent
				// lookup is skipped; otherwise the default lookup runs.
				if (GetInterceptor<DeclarationItem>("DeclarationItem", () => GetDeclarationItemImpl(), out result) ) return result;
				return GetDeclarationItemImpl();
			}
			set
			{
				// SetInterceptor returning false means nothing handled the write, so the default
				// implementation stores the link.
				if (!SetInterceptor<DeclarationItem>("DeclarationItem", value, (p) => SetDeclarationItemImpl(p)))
					SetDeclarationItemImpl(value);
			}
		}
		private DeclarationItem GetDeclarationItemImpl()
		{
			// Resolves the parent row through the DeclarationItem_Container relation using the
			// persistence manager's default query strategy.
			return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_Container, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetDeclarationItemImpl(DeclarationItem value)
		{
			// Links by key: a null parent clears ItemID, otherwise ItemID takes the value from the
			// parent's own ItemIDColumn; in both cases the notification is raised under the
			// relation name DeclarationItem.
			if (value == null)
				SetNull(ItemIDColumn);
			else
				this.SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarationItem"));
		}
		#endregion
		#region Columns
		///<summary>
		///Returns the corresponding typed table's ContainerIDColumn object.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ContainerIDColumn
		{
			get
			{
				return TypedTable.ContainerIDColumn;
			}
		}
		///<summary>
		///Backing store for ContainerID.
		///</summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid ContainerID {
			// Has no setter, in line with its descriptor below being the only one flagged as
			// primary key.
			get
			{
				System.Guid result;
				if (GetInterceptor<System.Guid>("ContainerID", () => GetContainerIDImpl(), out result) ) return result;
				return GetContainerIDImpl();
			}
		}
		private System.Guid GetContainerIDImpl()
		{
			// The cast unboxes the returned object as a Guid; the same false argument is passed by
			// every getter in this class.
			return (System.Guid) base.GetColumnValue(ContainerIDColumn, typeof(System.Guid), false);
		}
		///<summary>
		///Returns the corresponding typed table's ItemIDColumn object.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ItemIDColumn
		{
			get
			{
				return TypedTable.ItemIDColumn;
			}
		}
		///<summary>
		///Backing store for ItemID.
		///</summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid ItemID {
			get
			{
				System.Guid result;
				if (GetInterceptor<System.Guid>("ItemID", () => GetItemIDImpl(), out result) ) return result;
				return GetItemIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Guid>("ItemID", value, (p) => SetItemIDImpl(p)))
					SetItemIDImpl(value);
			}
		}
		private System.Guid GetItemIDImpl()
		{
			return (System.Guid) base.GetColumnValue(ItemIDColumn, typeof(System.Guid), false);
		}
		private void SetItemIDImpl(System.Guid value)
		{
			// Writes the key column directly; unlike SetDeclarationItemImpl, this method raises no
			// DeclarationItem change notification itself.
			base.SetColumnValue(ItemIDColumn, value);
		}
		///<summary>
		///Returns the corresponding typed table's NumberColumn object.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn NumberColumn
		{
			get
			{
				return TypedTable.NumberColumn;
			}
		}
		///<summary>
		///Backing store for Number.
		///</summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string Number {
			get
			{
				string result;
				if (GetInterceptor<string>("Number", () => GetNumberImpl(), out result) ) return result;
				return GetNumberImpl();
			}
			set
			{
				if (!SetInterceptor<string>("Number", value, (p) => SetNumberImpl(p)))
					SetNumberImpl(value);
			}
		}
		private string GetNumberImpl()
		{
			return (string) base.GetColumnValue(NumberColumn, typeof(string), false);
		}
		private void SetNumberImpl(string value)
		{
			base.SetColumnValue(NumberColumn, value);
		}
		///<summary>
		///Returns the corresponding typed table's RowVersionColumn object.
		///</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn
		{
			get
			{
				return TypedTable.RowVersionColumn;
			}
		}
		///<summary>
		///Backing store for RowVersion.
		///</summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get
			{
				int result;
				if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out result) ) return result;
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor<int>("RowVersion", value, (p) => SetRowVersionImpl(p)))
					SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl()
		{
			return (int) base.GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value)
		{
			base.SetColumnValue(RowVersionColumn, value);
		}
		#endregion
		#region Column Metadata
		#region EntityColumn Descriptors
		/// <summary>
		/// One descriptor per property, with matching property name and CLR type; all four are
		/// non-nullable and non-computed with access type None, and ContainerID alone is marked as
		/// primary key.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ContainerIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			entityType: typeof(Container), 
			propertyName: "ContainerID", 
			propertyType: typeof(System.Guid), 
			isNullable: false, 
			isPrimaryKey: true, 
			isComputed: false, 
			dataSourceAccessType: DataSourceAccessType.None);
		public static readonly FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new FensaFen.Persistence.EntityColumn(
			entityType: typeof(Container), 
			propertyName: "ItemID", 
			propertyType: typeof(System.Guid), 
			isNullable: false, 
			isPrimaryKey: false, 
			isComputed: false, 
			dataSourceAccessType: DataSourceAccessType.None);
		public static readonly FensaFen.Persistence.EntityColumn NumberEntityColumn = new FensaFen.Persistence.EntityColumn(
			entityType: typeof(Container), 
			propertyName: "Number", 
			propertyType: typeof(string), 
			isNullable: false, 
			isPrimaryKey: false, 
			isComputed: false, 
			dataSourceAccessType: DataSourceAccessType.None);
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(
			entityType: typeof(Container), 
			propertyName: "RowVersion", 
			propertyType: typeof(int), 
			isNullable: false, 
			isPrimaryKey: false, 
			isComputed: false, 
			dataSourceAccessType: DataSourceAccessType.None);
		#endregion
		#endregion
	}
}
