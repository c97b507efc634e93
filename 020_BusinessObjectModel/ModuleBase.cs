/*
 * Binds the Module source table to a typed DataTable and an abstract typed row base, and exposes
 * each module's child RoleTypeModule rows. The table finds its ModuleID, Name and RowVersion
 * columns by name on first use and caches them, maps each to the source column of the same name,
 * and names RowVersion as the concurrency column. Row properties read through the table's cached
 * columns. Like the relation collection, each property first lets an interceptor supply the value.
 * None of the row properties has a setter, and every entity column descriptor is ReadOnly.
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
	public class ModuleDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		// Columns ...
		private DataColumn mModuleIDColumn;
		private DataColumn mNameColumn;
		private DataColumn mRowVersionColumn;

		public ModuleDataTable() {}

#region Constructors
		// Serialiation ctor
		protected ModuleDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
#endregion

#region Methods
		/// <summary>
		/// Creates a typed row from any DataRowBuilder object.
		/// </summary>
		/// <param name="rowBuilder">The DataRowBuilder to use to create the new Module object.</param>
		/// <returns>A new Module object.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// The object returned must be of the type GetRowType reports; both methods name
			// Module.
			return new Module(pRowBuilder);
		}

		/// <summary>
		/// Get the Type for the row objects in this table.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(Module);
		}
		#endregion

		#region Properties
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		#endregion

#region Columns
		public DataColumn ModuleIDColumn {
			get {
				// The column found by name on first access is cached. A null result is not cached,
				// so the column is looked up again on the next access.
				if (null != mModuleIDColumn) return mModuleIDColumn;
				mModuleIDColumn = GetColumn("ModuleID", true);
				return mModuleIDColumn;
			}
		}
		public DataColumn NameColumn {
			get {
				if (null != mNameColumn) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		public DataColumn RowVersionColumn {
			get {
				if (null != mRowVersionColumn) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
#endregion
		protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
            mi.SourceOwnerName = "System";
            mi.SourceTableName = "Module";
			// RowVersion is named as the concurrency column, and it is also one of the mapped
			// columns below.
			mi.ConcurrencyColumnName = "RowVersion";
			mi.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection columnMappings = mi.TableMapping.ColumnMappings;
			// Clearing first limits the collection to exactly the three same-name mappings that
			// follow.
			columnMappings.Clear();
			columnMappings.Add("ModuleID", "ModuleID");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("RowVersion", "RowVersion");
            return mi;
		}

		protected override void UpdateTableMappingInfo() {
			// This only calls the base method.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base setup runs first. Then each caption is set to its column name, and reading each
			// property also fills its cached column field.
			base.InitColumnProperties();
        	ModuleIDColumn.Caption = "ModuleID";
			NameColumn.Caption = "Name";
			RowVersionColumn.Caption = "RowVersion";
		}
	}

	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	[Serializable]
	public abstract class ModuleDataRow : CYRETIXBusinessObject, IRdbEntity {
		protected ModuleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// The cast of the owning table throws InvalidCastException if the row belongs to a table
		/// of another type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ModuleDataTable TypedTable { get { return (ModuleDataTable)Table; } }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() { return typeof(ModuleDataTable); }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }
        #region Relation Collections
		/// <summary>
		/// The children come from GetManagedChildren over the Module_RoleTypeModule relation and
		/// are returned as a read-only list. The attribute ties the property to that relation with
		/// a child query direction. As with the scalar properties, the interceptor is tried first,
		/// and the Impl method runs only when the interceptor does not handle the call.
		/// </summary>
		[RelationProperty("Module_RoleTypeModule", QueryDirection.ChildQuery)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<RoleTypeModule> RoleTypeModules { 
			get { FensaFen.Persistence.ReadOnlyEntityList<RoleTypeModule> ret;if (GetInterceptor("RoleTypeModules", GetRoleTypeModulesImpl, out ret)) return ret; else return GetRoleTypeModulesImpl(); } 
		} 
		private FensaFen.Persistence.ReadOnlyEntityList<RoleTypeModule> GetRoleTypeModulesImpl() { 
			return GetManagedChildren<RoleTypeModule>(EntityRelations.Module_RoleTypeModule); 
		} 
		#endregion
        #region Columns
		/// <summary>
		/// All three descriptors are ReadOnly, which matches the getter-only properties below;
		/// RowVersion is typed as int.
		/// </summary>
		public readonly static EntityColumn ModuleIDEntityColumn = new EntityColumn(typeof(Module), "ModuleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);
		public readonly static EntityColumn NameEntityColumn = new EntityColumn(typeof(Module), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
		public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Module), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadOnly);

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModuleIDColumn { get { return TypedTable.ModuleIDColumn; } }

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ModuleID {
			get { 
				// The interceptor is tried first, and the Impl method reads the column directly
				// only when GetInterceptor returns false.
				System.Guid ret;if (GetInterceptor<System.Guid>("ModuleID", GetModuleIDImpl, out ret)) return ret; else return GetModuleIDImpl();
			}
		} 
		private System.Guid GetModuleIDImpl() { 
			return (System.Guid)GetColumnValue(ModuleIDColumn, typeof(System.Guid), false); 
		} 
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

		/// <summary>
		/// MaxTextLength limits Name to 50 characters.
		/// </summary>
		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual string Name {
			get { 
				string ret;if (GetInterceptor<string>("Name", GetNameImpl, out ret)) return ret; else return GetNameImpl();
			}
		} 
		private string GetNameImpl() { 
			return (string)GetColumnValue(NameColumn, typeof(string), false); 
		} 
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

		/// <summary>
		/// There is only a getter; the value comes from the column named as the concurrency column
		/// in the table mapping.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get { 
				int ret;if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out ret)) return ret; else return GetRowVersionImpl();
			}
		} 
		private int GetRowVersionImpl() { 
			// Reads through the cached RowVersion column and casts the value to int.
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false); 
		} 
		#endregion
    }
}
