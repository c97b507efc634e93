using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;
#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary> 
	/// Base row class for the <c>CrmRole</c> entity, restricted to roles of type 'CM'.
	/// </summary> 
	[System.Serializable]
	public abstract class CrmRoleDataRow : RoleBase, IRdbEntity
	{
		protected CrmRoleDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{}
		/// <summary>
		/// Gets a typed datatable for this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public new CrmRoleDataTable TypedTable
		{
			get { return (CrmRoleDataTable)this.Table; }
		}
		
		/// <summary>
		/// Gets an instance of the datatable associated with this entity 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(CrmRoleDataTable);
		}



		#region Row Overrides: Event Handling & Validation
		
		/// <summary>
		/// Gets the sql filter for selected rows in the datatable
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause
		{
			get 
			{
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'CM')))";
			}
		}
		
		/// <summary>
		/// Gets whether a DISTINCT keyword should be added to the Select query for the datatable
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		#endregion

		
		#region EntityType relation exposure
		
		/// <summary>
		/// Returns the related <see cref="AccessRights"/> entities.
		/// </summary>
		/// <value></value>
		[RelationProperty("CrmRole_AccessRights", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRights> AccessRightses
		{
			get
			{
				ReadOnlyEntityList<AccessRights> interceptedValue;
				if (this.GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses", delegate { return GetAccessRightsesImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetAccessRightsesImpl();
			} 
		}

		private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl()
		{
			return GetManagedChildren<AccessRights>(EntityRelations.CrmRole_AccessRights);
		}
		
		/// <summary>
		/// Returns the related <see cref="CrmRoleSetting"/> entity.
		/// </summary>
		/// <value></value>
		[RelationProperty("CrmRole_CrmRoleSetting", QueryDirection.ChildQuery)]
		public virtual CrmRoleSetting Settings
		{
			get
			{
				CrmRoleSetting interceptedValue;
				if (this.GetInterceptor<CrmRoleSetting>("Settings", delegate { return GetSettingsImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetSettingsImpl();
			}
			set
			{
				if (!this.SetInterceptor<CrmRoleSetting>("Settings", value, delegate { SetSettingsImpl(value); }))
					SetSettingsImpl(value);
			} 
		}

		private CrmRoleSetting GetSettingsImpl()
		{
			return GetChild<CrmRoleSetting>(EntityRelations.CrmRole_CrmRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetSettingsImpl(CrmRoleSetting value)
		{
			if (value == null) 
				SetNull(RoleIDColumn);
			else
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Settings"));
		}
		
		/// <summary>
		/// Returns the related <see cref="RoleMembership"/> entities.
		/// </summary>
		/// <value></value>
		[RelationProperty("CrmRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships
		{
			get
			{
				ReadOnlyEntityList<RoleMembership> interceptedValue;
				if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", delegate { return GetRoleMembershipsImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRoleMembershipsImpl();
			} 
		}

		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl()
		{
			return GetManagedChildren<RoleMembership>(EntityRelations.CrmRole_RoleMembership);
		}
		
		/// <summary>
		/// Returns the related <see cref="Organisation"/> entity.
		/// </summary>
		/// <value></value>
		[RelationProperty("Organisation_CrmRole", QueryDirection.ParentQuery)]
		public virtual Organisation Organisation
		{
			get
			{
				Organisation interceptedValue;
				if (this.GetInterceptor<Organisation>("Organisation", delegate { return GetOrganisationImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetOrganisationImpl();
			}
			set
			{
				if (!this.SetInterceptor<Organisation>("Organisation", value, delegate { SetOrganisationImpl(value); }))
					SetOrganisationImpl(value);
			} 
		}

		private Organisation GetOrganisationImpl()
		{
			return GetParent<Organisation>(EntityRelations.Organisation_CrmRole, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOrganisationImpl(Organisation value)
		{
			if (value == null) 
				SetNull(OrganisationIDColumn);
			else
				SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Organisation"));
		}
		
		/// <summary>
		/// Returns the related <see cref="RoleType"/> entity.
		/// </summary>
		/// <value></value>
		[RelationProperty("RoleType_CrmRole", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType
		{
			get
			{
				RoleType interceptedValue;
				if (this.GetInterceptor<RoleType>("RoleType", delegate { return GetRoleTypeImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRoleTypeImpl();
			}
			set
			{
				if (!this.SetInterceptor<RoleType>("RoleType", value, delegate { SetRoleTypeImpl(value); }))
					SetRoleTypeImpl(value);
			} 
		}

		private RoleType GetRoleTypeImpl()
		{
			return GetParent<RoleType>(EntityRelations.RoleType_CrmRole, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetRoleTypeImpl(RoleType value)
		{
			if (value == null) 
				SetNull(RoleTypeIDColumn);
			else
				SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoleType"));
		}

		#endregion
		
					
		#region ColumnValue Properties
					
		/// <summary>
		/// Returns the data column 'RoleID'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RoleIDColumn
		{
			get { return TypedTable.RoleIDColumn; } 
		}
		
		/// <summary>
		/// Gets the 'RoleID'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID
		{
			get
			{
				System.Guid interceptedValue;
				if (this.GetInterceptor<System.Guid>("RoleID", delegate { return GetRoleIDImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRoleIDImpl();
			}
		}

		private System.Guid GetRoleIDImpl()
		{
			return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
		}
					
		/// <summary>
		/// Returns the data column 'RoleTypeID'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RoleTypeIDColumn
		{
			get { return TypedTable.RoleTypeIDColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'RoleTypeID'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> RoleTypeID
		{
			get
			{
				System.Nullable<System.Guid> interceptedValue;
				if (this.GetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", delegate { return GetRoleTypeIDImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRoleTypeIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", value, delegate { SetRoleTypeIDImpl(value); }))
					SetRoleTypeIDImpl(value);
			}
		}

		private System.Nullable<System.Guid> GetRoleTypeIDImpl()
		{
			return (System.Nullable<System.Guid>)GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true);
		}

		private void SetRoleTypeIDImpl(System.Nullable<System.Guid> value)
		{
			SetColumnValue(RoleTypeIDColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'OrganisationID'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn OrganisationIDColumn
		{
			get { return TypedTable.OrganisationIDColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'OrganisationID'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid OrganisationID
		{
			get
			{
				System.Guid interceptedValue;
				if (this.GetInterceptor<System.Guid>("OrganisationID", delegate { return GetOrganisationIDImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetOrganisationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("OrganisationID", value, delegate { SetOrganisationIDImpl(value); }))
					SetOrganisationIDImpl(value);
			}
		}

		private System.Guid GetOrganisationIDImpl()
		{
			return (System.Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false);
		}

		private void SetOrganisationIDImpl(System.Guid value)
		{
			SetColumnValue(OrganisationIDColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'PrintClientName'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn PrintClientNameColumn
		{
			get { return TypedTable.PrintClientNameColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'PrintClientName'.
		/// </summary>
		/// <value></value>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PrintClientName
		{
			get
			{
				string interceptedValue;
				if (this.GetInterceptor<string>("PrintClientName", delegate { return GetPrintClientNameImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetPrintClientNameImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("PrintClientName", value, delegate { SetPrintClientNameImpl(value); }))
					SetPrintClientNameImpl(value);
			}
		}

		private string GetPrintClientNameImpl()
		{
			return (string)GetColumnValue(PrintClientNameColumn, typeof(string), true);
		}

		private void SetPrintClientNameImpl(string value)
		{
			SetColumnValue(PrintClientNameColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'Description'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DescriptionColumn
		{
			get { return TypedTable.DescriptionColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'Description'.
		/// </summary>
		/// <value></value>
		[MaxTextLength(300)]
		[DBDataType(typeof(string))]
		public virtual string Description
		{
			get
			{
				string interceptedValue;
				if (this.GetInterceptor<string>("Description", delegate { return GetDescriptionImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetDescriptionImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("Description", value, delegate { SetDescriptionImpl(value); }))
					SetDescriptionImpl(value);
			}
		}

		private string GetDescriptionImpl()
		{
			return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}

		private void SetDescriptionImpl(string value)
		{
			SetColumnValue(DescriptionColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'RoleSettings'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RoleSettingsColumn
		{
			get { return TypedTable.RoleSettingsColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'RoleSettings'.
		/// </summary>
		/// <value></value>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string RoleSettings
		{
			get
			{
				string interceptedValue;
				if (this.GetInterceptor<string>("RoleSettings", delegate { return GetRoleSettingsImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRoleSettingsImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("RoleSettings", value, delegate { SetRoleSettingsImpl(value); }))
					SetRoleSettingsImpl(value);
			}
		}

		private string GetRoleSettingsImpl()
		{
			return (string)GetColumnValue(RoleSettingsColumn, typeof(string), true);
		}

		private void SetRoleSettingsImpl(string value)
		{
			SetColumnValue(RoleSettingsColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'CreatedOn'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'CreatedOn'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime CreatedOn
		{
			get
			{
				System.DateTime interceptedValue;
				if (this.GetInterceptor<System.DateTime>("CreatedOn", delegate { return GetCreatedOnImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetCreatedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, delegate { SetCreatedOnImpl(value); }))
					SetCreatedOnImpl(value);
			}
		}

		private System.DateTime GetCreatedOnImpl()
		{
			return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}

		private void SetCreatedOnImpl(System.DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'CreatedBy'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'CreatedBy'.
		/// </summary>
		/// <value></value>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
		public virtual string CreatedBy
		{
			get
			{
				string interceptedValue;
				if (this.GetInterceptor<string>("CreatedBy", delegate { return GetCreatedByImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetCreatedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("CreatedBy", value, delegate { SetCreatedByImpl(value); }))
					SetCreatedByImpl(value);
			}
		}

		private string GetCreatedByImpl()
		{
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}

		private void SetCreatedByImpl(string value)
		{
			SetColumnValue(CreatedByColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'ModifiedOn'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'ModifiedOn'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime ModifiedOn
		{
			get
			{
				System.DateTime interceptedValue;
				if (this.GetInterceptor<System.DateTime>("ModifiedOn", delegate { return GetModifiedOnImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetModifiedOnImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, delegate { SetModifiedOnImpl(value); }))
					SetModifiedOnImpl(value);
			}
		}

		private System.DateTime GetModifiedOnImpl()
		{
			return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}

		private void SetModifiedOnImpl(System.DateTime value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'ModifiedBy'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'ModifiedBy'.
		/// </summary>
		/// <value></value>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
		public virtual string ModifiedBy
		{
			get
			{
				string interceptedValue;
				if (this.GetInterceptor<string>("ModifiedBy", delegate { return GetModifiedByImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetModifiedByImpl();
			}
			set
			{
				if (!this.SetInterceptor<string>("ModifiedBy", value, delegate { SetModifiedByImpl(value); }))
					SetModifiedByImpl(value);
			}
		}

		private string GetModifiedByImpl()
		{
			return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
		}

		private void SetModifiedByImpl(string value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}
					
		/// <summary>
		/// Returns the data column 'RowVersion'.
		/// </summary>
		/// <value></value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; } 
		}
		
		/// <summary>
		/// Gets or sets the 'RowVersion'.
		/// </summary>
		/// <value></value>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int interceptedValue;
				if (this.GetInterceptor<int>("RowVersion", delegate { return GetRowVersionImpl(); }, out interceptedValue))
					return interceptedValue;
				else
					return GetRowVersionImpl();
			}
			set
			{
				if (!this.SetInterceptor<int>("RowVersion", value, delegate { SetRowVersionImpl(value); }))
					SetRowVersionImpl(value);
			}
		}

		private int GetRowVersionImpl()
		{
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value)
		{
			SetColumnValue(RowVersionColumn, value);
		}
					#endregion
		
					
		#region EntityColumn Accessors
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'RoleID'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn = 
			new EntityColumn(typeof(CrmRole), "RoleID", typeof(System.Guid), false, true, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'RoleTypeID'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn RoleTypeIDEntityColumn = 
			new EntityColumn(typeof(CrmRole), "RoleTypeID", typeof(System.Guid), true, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'OrganisationID'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn OrganisationIDEntityColumn = 
			new EntityColumn(typeof(CrmRole), "OrganisationID", typeof(System.Guid), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'RoleName'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn RoleNameEntityColumn = 
			new EntityColumn(typeof(CrmRole), "RoleName", typeof(string), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'PrintClientName'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn PrintClientNameEntityColumn = 
			new EntityColumn(typeof(CrmRole), "PrintClientName", typeof(string), true, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'Description'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = 
			new EntityColumn(typeof(CrmRole), "Description", typeof(string), true, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'RoleSettings'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn RoleSettingsEntityColumn = 
			new EntityColumn(typeof(CrmRole), "RoleSettings", typeof(string), true, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'CreatedOn'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = 
			new EntityColumn(typeof(CrmRole), "CreatedOn", typeof(System.DateTime), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'CreatedBy'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = 
			new EntityColumn(typeof(CrmRole), "CreatedBy", typeof(string), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'ModifiedOn'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(CrmRole), "ModifiedOn", typeof(System.DateTime), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'ModifiedBy'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = 
			new EntityColumn(typeof(CrmRole), "ModifiedBy", typeof(string), false, false, false);
		
		/// <summary>
		/// Provides access to the <see cref="EntityColumn"/> that corresponds 
		/// to the 'RowVersion'. This field is used when constructing queries
		/// that need to specify a particular field.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = 
			new EntityColumn(typeof(CrmRole), "RowVersion", typeof(int), false, false, false);

		#endregion


	}
}
