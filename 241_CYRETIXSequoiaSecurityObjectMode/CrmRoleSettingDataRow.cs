using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel{
	/// <summary>
	/// Base class that represents a row of data in the <see cref="CrmRoleSetting" /> SBO.
	/// It is the central class in the <b>FensaFen.Persistence</b> programming model. Entities cannot be instantiated directly, rather they are stored in an <see cref="EntityStore" />.
	/// New instances are created with the EntityStore AddNew() functions and instances are retrieved from its FetchById() and FetchByQuery functions.
	/// Please refer to the documentation for both <see cref="EntityStore" /> and <see cref="Entity"/> for more details.
	/// 
	/// Entity instances are for dynamic (runtime) data and should not be confused with design-time metadata.
	/// To access metadata representing this type of entity, call one of the GetEntityMetadata functions on this class.
	/// These functions will return an <see cref="EntityMetadata" /> instance representing the design-time configuration for the given entity.
	/// 
	/// You should never instantiate an entity diretcly using the new operator! Attempting to do so will result in an <see cref="InvalidOperationException">InvalidOperationExceptioon</see>.
	/// Instead use AddNew(), FetchById() and FetchByQuery() functions.
	/// </summary>
	/// <remarks>
	/// Do not alter the implementation of this type, changes will be overwritten the next time you generate entities from metadata.
	/// 
	/// If you need to alter or extend this entity, then you can safely do so in the class derived from this one.
	/// That class is generated once, on demand, and thereafter you are free to make changes to it.
	/// That partial class is the preferred place for all manual changes; including the addition of custom validation rules, properties, etc.
	/// Link to it from Solution Explorer by expanding the node for this class.
	/// </remarks>
	[System.Serializable]
	public abstract class CrmRoleSettingDataRow : CyretixBusinessObject, IRdbEntity { 

		#region Constructor
		/// <summary>Constructor for <see cref="Entity" /> taking a <see cref="DataRowBuilder" />.</summary>
		/// <param name="pRowBuilder">An instance of <see cref="DataRowBuilder" />.</param>
		protected CrmRoleSettingDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {}
		#endregion

		#region Base Class property and methods overrides
		/// <summary>Gets the table associated with this instance.</summary>
		/// <value>An instance of type <see cref="CrmRoleSettingDataTable" />.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new CrmRoleSettingDataTable TypedTable {
			get {
				return (CrmRoleSettingDataTable) Table;
			}
		}

		/// <summary>Gets the type of the table associated with this instance.</summary>
		/// <returns>A <see cref="Type"/> representing <see cref="CrmRoleSettingDataTable" />.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof (CrmRoleSettingDataTable);
		}

		/// <summary>
		/// Supplies an additional where clause to add to queries for this type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		/// <summary>
		/// Indicates whether 'SELECT DISTINCT' is generated when retrieving this entity.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the parent <see cref="CrmRole" /> of this <see cref="CrmRoleSetting" /> instance.
		/// </summary>
		/// <value>
		/// An instance of type <see cref="CrmRole" />.
		/// </value> 
		[RelationProperty(
			"CrmRole_CrmRoleSetting", 
			QueryDirection.ParentQuery)]
		public virtual CrmRole CrmRole {
			get {
				CrmRole lParentObject;
				if (this.GetInterceptor<CrmRole>("CrmRole", GetCrmRoleImpl, out lParentObject)) {
					return lParentObject;
				}
				return GetCrmRoleImpl();
			}
			set {
				if (!this.SetInterceptor<CrmRole>("CrmRole", value, SetCrmRoleImpl)) {
					SetCrmRoleImpl(value);
				}
			}
		}
		private CrmRole GetCrmRoleImpl() {
			return GetParent<CrmRole>(EntityRelations.CrmRole_CrmRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetCrmRoleImpl(CrmRole value) {
			if (value == null) {
				SetNull(RoleIDColumn);
			}
			else {
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CrmRole"));
		}

		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CrmRoleIDColumn {
			get { return TypedTable.CrmRoleIDColumn; }
		}

		/// <summary>
		/// Gets the value of the <see cref="CrmRoleID" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Guid">System.Guid</see>.
		/// </value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CrmRoleID {
			get {
				System.Guid lPropertyValue;
				if (this.GetInterceptor<System.Guid>("CrmRoleID", GetCrmRoleIDImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetCrmRoleIDImpl();
			} 
		}
		private System.Guid GetCrmRoleIDImpl() {
			return (System.Guid) GetColumnValue(CrmRoleIDColumn, typeof(System.Guid), false);
		} 

		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleIDColumn {
			get { return TypedTable.RoleIDColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="RoleID" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Guid">System.Guid</see>.
		/// </value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID {
			get {
				System.Guid lPropertyValue;
				if (this.GetInterceptor<System.Guid>("RoleID", GetRoleIDImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetRoleIDImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid>("RoleID", value, SetRoleIDImpl)) {
					SetRoleIDImpl(value);
				}
			} 
		}
		private System.Guid GetRoleIDImpl() {
			return (System.Guid) GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
		}
		private void SetRoleIDImpl(System.Guid value) {
			SetColumnValue(RoleIDColumn, value);
		} 

		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="RowVersion" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Int32">System.Int32</see>.
		/// </value>
		[DBDataType(typeof(System.Int32))]
		public virtual System.Int32 RowVersion {
			get {
				System.Int32 lPropertyValue;
				if (this.GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			} 
		}
		private System.Int32 GetRowVersionImpl() {
			return (System.Int32) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}
		private void SetRowVersionImpl(System.Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		} 
		#endregion

		#region Entity columns
		/// <summary>
		/// Identifies the metadata for the <see cref="CrmRoleID"/> property.
		/// </summary>
		public static readonly EntityColumn CrmRoleIDEntityColumn = new EntityColumn(typeof(CrmRoleSetting), "CrmRoleID", typeof(System.Guid), false, true, false,  DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Identifies the metadata for the <see cref="RoleID"/> property.
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CrmRoleSetting), "RoleID", typeof(System.Guid), false, false, false,  DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Identifies the metadata for the <see cref="RowVersion"/> property.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CrmRoleSetting), "RowVersion", typeof(System.Int32), false, false, false,  DataSourceAccessType.ReadWrite);
		#endregion

	}
}
