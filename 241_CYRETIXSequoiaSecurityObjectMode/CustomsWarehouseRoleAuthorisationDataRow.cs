using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel{
	/// <summary>
	/// Base class that represents a row of data in the <see cref="CustomsWarehouseRoleAuthorisation" /> SBO.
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
	/// 
	/// This SBO represents data found in the  CustomsWarehouseRoleAuthorisation table.
	/// </remarks>
	[System.Serializable]
	public abstract class CustomsWarehouseRoleAuthorisationDataRow : CyretixBusinessObject, IRdbEntity { 

		#region Constructor
		/// <summary>Constructor for <see cref="Entity" /> taking a <see cref="DataRowBuilder" />.</summary>
		/// <param name="pRowBuilder">An instance of <see cref="DataRowBuilder" />.</param>
		protected CustomsWarehouseRoleAuthorisationDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {}
		#endregion

		#region Base Class property and methods overrides
		/// <summary>Gets the table associated with this instance.</summary>
		/// <value>An instance of type <see cref="CustomsWarehouseRoleAuthorisationDataTable" />.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new CustomsWarehouseRoleAuthorisationDataTable TypedTable {
			get {
				return (CustomsWarehouseRoleAuthorisationDataTable) Table;
			}
		}

		/// <summary>Gets the type of the table associated with this instance.</summary>
		/// <returns>A <see cref="Type"/> representing <see cref="CustomsWarehouseRoleAuthorisationDataTable" />.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof (CustomsWarehouseRoleAuthorisationDataTable);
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
		/// Gets or sets the parent <see cref="CustomsWarehouseRoleSetting" /> of this <see cref="CustomsWarehouseRoleAuthorisation" /> instance.
		/// </summary>
		/// <value>
		/// An instance of type <see cref="CustomsWarehouseRoleSetting" />.
		/// </value> 
		[RelationProperty(
			"CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation", 
			QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseRoleSetting CustomsWarehouseRoleSetting {
			get {
				CustomsWarehouseRoleSetting lParentObject;
				if (this.GetInterceptor<CustomsWarehouseRoleSetting>("CustomsWarehouseRoleSetting", GetCustomsWarehouseRoleSettingImpl, out lParentObject)) {
					return lParentObject;
				}
				return GetCustomsWarehouseRoleSettingImpl();
			}
			set {
				if (!this.SetInterceptor<CustomsWarehouseRoleSetting>("CustomsWarehouseRoleSetting", value, SetCustomsWarehouseRoleSettingImpl)) {
					SetCustomsWarehouseRoleSettingImpl(value);
				}
			}
		}
		private CustomsWarehouseRoleSetting GetCustomsWarehouseRoleSettingImpl() {
			return GetParent<CustomsWarehouseRoleSetting>(EntityRelations.CustomsWarehouseRoleSetting_CustomsWarehouseRoleAuthorisation, this.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetCustomsWarehouseRoleSettingImpl(CustomsWarehouseRoleSetting value) {
			if (value == null) {
				SetNull(CustomsWarehouseRoleIDColumn);
			}
			else {
				SetColumnValue(CustomsWarehouseRoleIDColumn, value, value.CustomsWarehouseRoleIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsWarehouseRoleSetting"));
		}
		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomsWarehouseRoleAuthorisationIDColumn {
			get { return TypedTable.CustomsWarehouseRoleAuthorisationIDColumn; }
		}

		/// <summary>
		/// Gets the value of the <see cref="CustomsWarehouseRoleAuthorisationID" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Guid">System.Guid</see>.
		/// </value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CustomsWarehouseRoleAuthorisationID {
			get {
				System.Guid lPropertyValue;
				if (this.GetInterceptor<System.Guid>("CustomsWarehouseRoleAuthorisationID", GetCustomsWarehouseRoleAuthorisationIDImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetCustomsWarehouseRoleAuthorisationIDImpl();
			} 
		}
		private System.Guid GetCustomsWarehouseRoleAuthorisationIDImpl() {
			return (System.Guid) GetColumnValue(CustomsWarehouseRoleAuthorisationIDColumn, typeof(System.Guid), false);
		} 

		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomsWarehouseRoleIDColumn {
			get { return TypedTable.CustomsWarehouseRoleIDColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="CustomsWarehouseRoleID" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Guid">System.Guid</see>.
		/// </value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CustomsWarehouseRoleID {
			get {
				System.Guid lPropertyValue;
				if (this.GetInterceptor<System.Guid>("CustomsWarehouseRoleID", GetCustomsWarehouseRoleIDImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetCustomsWarehouseRoleIDImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid>("CustomsWarehouseRoleID", value, SetCustomsWarehouseRoleIDImpl)) {
					SetCustomsWarehouseRoleIDImpl(value);
				}
			} 
		}
		private System.Guid GetCustomsWarehouseRoleIDImpl() {
			return (System.Guid) GetColumnValue(CustomsWarehouseRoleIDColumn, typeof(System.Guid), false);
		}
		private void SetCustomsWarehouseRoleIDImpl(System.Guid value) {
			SetColumnValue(CustomsWarehouseRoleIDColumn, value);
		} 

		/// <summary>
		/// Gets the metadata properties for the corresponding column.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AuthorisationIDColumn {
			get { return TypedTable.AuthorisationIDColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the <see cref="AuthorisationID" /> property.
		/// </summary>
		/// <value>
		/// This type is <see cref="System.Guid">System.Guid</see>.
		/// </value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid AuthorisationID {
			get {
				System.Guid lPropertyValue;
				if (this.GetInterceptor<System.Guid>("AuthorisationID", GetAuthorisationIDImpl, out lPropertyValue)) {
					return lPropertyValue;
				}
				return GetAuthorisationIDImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid>("AuthorisationID", value, SetAuthorisationIDImpl)) {
					SetAuthorisationIDImpl(value);
				}
			} 
		}
		private System.Guid GetAuthorisationIDImpl() {
			return (System.Guid) GetColumnValue(AuthorisationIDColumn, typeof(System.Guid), false);
		}
		private void SetAuthorisationIDImpl(System.Guid value) {
			SetColumnValue(AuthorisationIDColumn, value);
		} 
		#endregion

		#region Entity columns
		/// <summary>
		/// Identifies the metadata for the <see cref="CustomsWarehouseRoleAuthorisationID"/> property.
		/// </summary>
		public static readonly EntityColumn CustomsWarehouseRoleAuthorisationIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), "CustomsWarehouseRoleAuthorisationID", typeof(System.Guid), false, true, false,  DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Identifies the metadata for the <see cref="CustomsWarehouseRoleID"/> property.
		/// </summary>
		public static readonly EntityColumn CustomsWarehouseRoleIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), "CustomsWarehouseRoleID", typeof(System.Guid), false, false, false,  DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Identifies the metadata for the <see cref="AuthorisationID"/> property.
		/// </summary>
		public static readonly EntityColumn AuthorisationIDEntityColumn = new EntityColumn(typeof(CustomsWarehouseRoleAuthorisation), "AuthorisationID", typeof(System.Guid), false, false, false,  DataSourceAccessType.ReadWrite);
		#endregion

	}
}
