namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.ComponentModel;
	using System.Data;
    using System.Linq;    using System.Linq.Expressions;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
	

    /// <summary>
    /// <para>Represents a strongly typed Entity whose underlying data is stored in an in-memory cache
    /// of <see cref="ImportAirRoleDataTable"/> instances. There is no need to directly create this
    /// entity as the framework will automatically create it when you access this type through relations 
    /// or query results. </para>
    /// </summary>
    [Serializable]
    public abstract class ImportAirRoleDataRow : RoleBase, IRdbEntity
    {
		
		#region Construct

		/// <summary>
		/// Called by the FensaFen framework.
		/// </summary>
		protected ImportAirRoleDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion

		#region TypedTable

		/// <summary>
        /// A typed reference to the in-memory cache of <see cref="ImportAirRoleDataRow"/> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public new ImportAirRoleDataTable TypedTable
		{
			get
			{
                return (ImportAirRoleDataTable)this.Table;
			}
		}

		#endregion

		#region GetTableType

		/// <summary>
		/// Used by the framework to locate the type of the this Entity's default cache
		/// of <see cref="ImportAirRoleDataRow"/> instances.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType()
		{
            return typeof(ImportAirRoleDataTable);
		}

		#endregion
								
		#region SqlWhereClause

		/// <summary>
		/// A virtual property that override's the base class' <see cref="EntityBase.SqlWhereClause"/> property
		/// to provide additional query criteria. Required for inheritance support on query results.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public new virtual string SqlWhereClause
		{
			get
            {   return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'IA')))";   }
		}

		#endregion

		#region ForceSqlDistinct

		/// <summary>
		/// A virtual property to force the generation of SELECT DISTINCT SQL during queries. 
		/// Although the property should only be used in a superclass, it is safe to use it in non-inherited classes as well. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public new virtual bool ForceSqlDistinct
		{
			get
			{   return false;   }
		}

		#endregion
		
		#region AccessRights

		/// <summary>
        /// <para>Gets the ReadOnlyEntityList of <see cref="AccessRight"/> entities related to this 
		/// <see cref="ImportAirRoleDataRow"/> through the Entity Relation named
		/// 'ImportAirRole_AccessRight'.</para>
		/// </summary>
		[RelationProperty("ImportAirRole_AccessRight", QueryDirection.ChildQuery)]
		public virtual  ReadOnlyEntityList<AccessRight> AccessRights 
		{ 
			get
			{ 
                ReadOnlyEntityList<AccessRight> p;
                if(base.GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", GetAccessRightsImpl, out p))
                    return p;
                else
                    return GetAccessRightsImpl();
			}
		
		}
		private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() 
		{ return this.GetManagedChildren<AccessRight>(EntityRelations.ImportAirRole_AccessRight); }
		
		#endregion

		#region Settings

		/// <summary>
        /// <para>Gets the related <see cref="ImportAirRoleSetting"/> entity  related to this 
		/// <see cref="ImportAirRoleDataRow"/> through the Entity Relation named
		/// 'ImportAirRole_ImportAirRoleSetting'.</para>
		/// </summary>
		[RelationProperty("ImportAirRole_ImportAirRoleSetting", QueryDirection.ParentQuery)]
		public virtual ImportAirRoleSetting Settings 
		{ 
			get
			{
                ImportAirRoleSetting p;
                if (this.GetInterceptor<ImportAirRoleSetting>("Settings", GetSettingsImpl, out p))
                    return p;
                else
                    return GetSettingsImpl();
			}
		
		}
		private ImportAirRoleSetting GetSettingsImpl() 
		{ return this.GetChild<ImportAirRoleSetting>(EntityRelations.ImportAirRole_ImportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy); }
		
		#endregion

		#region RoleMemberships

		/// <summary>
        /// <para>Gets the ReadOnlyEntityList of <see cref="RoleMembership"/> entities related to this 
		/// <see cref="ImportAirRoleDataRow"/> through the Entity Relation named
		/// 'ImportAirRole_RoleMembership'.</para>
		/// </summary>
		[RelationProperty("ImportAirRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual  ReadOnlyEntityList<RoleMembership> RoleMemberships 
		{ 
			get
			{ 
                ReadOnlyEntityList<RoleMembership> p;
                if(base.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", GetRoleMembershipsImpl, out p))
                    return p;
                else
                    return GetRoleMembershipsImpl();
			}
		
		}
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() 
		{ return this.GetManagedChildren<RoleMembership>(EntityRelations.ImportAirRole_RoleMembership); }
		
		#endregion

        #region RoleType

        /// <summary>
        /// <para>Gets or sets the related <see cref="RoleType"/> entity  related to this 
        /// <see cref="ImportAirRoleDataRow"/> through the Entity Relation named
        /// 'RoleType_ImportAirRole'.</para>
        /// </summary>
        [RelationProperty("RoleType_ImportAirRole", QueryDirection.ParentQuery)]
        public virtual RoleType RoleType
        {
            get
            {
                RoleType p;
                if (this.GetInterceptor<RoleType>("RoleType", GetRoleTypeImpl, out p))
                    return p;
                else
                    return GetRoleTypeImpl();
            }
            set
            {
                if (this.SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl)) { return; }
                SetRoleTypeImpl(value);
            }
        }
        private RoleType GetRoleTypeImpl()
        {
            return this.GetParent<RoleType>(EntityRelations.RoleType_ImportAirRole, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetRoleTypeImpl(RoleType value)
        {
            if (value == null)
                this.SetNull(RoleTypeIDColumn);
        
            else
                this.SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
                    
            OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
        }
        #endregion

        #region ImportAirRoleIDColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'ImportAirRoleID'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ImportAirRoleIDColumn
        {
            get
            {   return this.TypedTable.ImportAirRoleIDColumn;   }
        }

        #endregion

        #region ImportAirRoleID

        /// <summary>
        /// <para>Gets the 'ImportAirRoleID' column value.</para>
        /// </summary>
        /// <value>The 'ImportAirRoleID' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ImportAirRoleID
        {
            get
            {
                System.Guid p;
                if (this.GetInterceptor<System.Guid>("ImportAirRoleID", GetImportAirRoleIDImpl, out p))
                    return p;
                else
                    return GetImportAirRoleIDImpl();
            }
        }
        private System.Guid GetImportAirRoleIDImpl()
        {   return (System.Guid)this.GetColumnValue(ImportAirRoleIDColumn,typeof(System.Guid),false);   }
        #endregion

        #region RoleTypeIDColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'RoleTypeID'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RoleTypeIDColumn
        {
            get
            {   return this.TypedTable.RoleTypeIDColumn;   }
        }

        #endregion

        #region RoleTypeID

        /// <summary>
        /// <para>Gets or sets the 'RoleTypeID' column value.</para>
        /// </summary>
        /// <value>The 'RoleTypeID' column value. Can be set to null.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> RoleTypeID
        {
            get
            {
                System.Nullable<System.Guid> p;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", GetRoleTypeIDImpl, out p))
                    return p;
                else
                    return GetRoleTypeIDImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", value, SetRoleTypeIDImpl))
                    SetRoleTypeIDImpl(value);
            }
        }
        private System.Nullable<System.Guid> GetRoleTypeIDImpl()
        {   return (System.Nullable<System.Guid>)this.GetColumnValue(RoleTypeIDColumn,typeof(System.Guid), true);   }
        private void SetRoleTypeIDImpl(System.Nullable<System.Guid> value)
        {   this.SetColumnValue(RoleTypeIDColumn, value);   }
        #endregion

        #region RoleNameColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'RoleName'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RoleNameColumn
        {
            get
            {   return this.TypedTable.RoleNameColumn;   }
        }

        #endregion

        #region RoleName

        /// <summary>
        /// <para>Gets or sets the 'RoleName' column value.</para>
        /// </summary>
        /// <value>The 'RoleName' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
        public virtual System.String RoleName
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("RoleName", GetRoleNameImpl, out p))
                    return p;
                else
                    return GetRoleNameImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("RoleName", value, SetRoleNameImpl))
                    SetRoleNameImpl(value);
            }
        }
        private System.String GetRoleNameImpl()
        {   return (System.String)this.GetColumnValue(RoleNameColumn,typeof(System.String),false);   }
        private void SetRoleNameImpl(System.String value)
        {   this.SetColumnValue(RoleNameColumn, value);   }
        #endregion

        #region OrganisationIDColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'OrganisationID'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OrganisationIDColumn
        {
            get
            {   return this.TypedTable.OrganisationIDColumn;   }
        }

        #endregion

        #region OrganisationID

        /// <summary>
        /// <para>Gets or sets the 'OrganisationID' column value.</para>
        /// </summary>
        /// <value>The 'OrganisationID' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid OrganisationID
        {
            get
            {
                System.Guid p;
                if (this.GetInterceptor<System.Guid>("OrganisationID", GetOrganisationIDImpl, out p))
                    return p;
                else
                    return GetOrganisationIDImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.Guid>("OrganisationID", value, SetOrganisationIDImpl))
                    SetOrganisationIDImpl(value);
            }
        }
        private System.Guid GetOrganisationIDImpl()
        {   return (System.Guid)this.GetColumnValue(OrganisationIDColumn,typeof(System.Guid),false);   }
        private void SetOrganisationIDImpl(System.Guid value)
        {   this.SetColumnValue(OrganisationIDColumn, value);   }
        #endregion

        #region PrintClientNameColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'PrintClientName'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn PrintClientNameColumn
        {
            get
            {   return this.TypedTable.PrintClientNameColumn;   }
        }

        #endregion

        #region PrintClientName

        /// <summary>
        /// <para>Gets or sets the 'PrintClientName' column value.</para>
        /// </summary>
        /// <value>The 'PrintClientName' column value. Can be set to null.</value>
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
        public virtual System.String PrintClientName
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("PrintClientName", GetPrintClientNameImpl, out p))
                    return p;
                else
                    return GetPrintClientNameImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("PrintClientName", value, SetPrintClientNameImpl))
                    SetPrintClientNameImpl(value);
            }
        }
        private System.String GetPrintClientNameImpl()
        {   return (System.String)this.GetColumnValue(PrintClientNameColumn,typeof(System.String),true);   }
        private void SetPrintClientNameImpl(System.String value)
        {   this.SetColumnValue(PrintClientNameColumn, value);   }
        #endregion

        #region DescriptionColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'Description'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DescriptionColumn
        {
            get
            {   return this.TypedTable.DescriptionColumn;   }
        }

        #endregion

        #region Description

        /// <summary>
        /// <para>Gets or sets the 'Description' column value.</para>
        /// </summary>
        /// <value>The 'Description' column value. Can be set to null.</value>
        [MaxTextLength(300)]
        [DBDataType(typeof(System.String))]
        public virtual System.String Description
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("Description", GetDescriptionImpl, out p))
                    return p;
                else
                    return GetDescriptionImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("Description", value, SetDescriptionImpl))
                    SetDescriptionImpl(value);
            }
        }
        private System.String GetDescriptionImpl()
        {   return (System.String)this.GetColumnValue(DescriptionColumn,typeof(System.String),true);   }
        private void SetDescriptionImpl(System.String value)
        {   this.SetColumnValue(DescriptionColumn, value);   }
        #endregion

        #region RoleSettingsColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'RoleSettings'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RoleSettingsColumn
        {
            get
            {   return this.TypedTable.RoleSettingsColumn;   }
        }

        #endregion

        #region RoleSettings

        /// <summary>
        /// <para>Gets or sets the 'RoleSettings' column value.</para>
        /// </summary>
        /// <value>The 'RoleSettings' column value. Can be set to null.</value>
        [MaxTextLength(1073741823)]
        [DBDataType(typeof(System.String))]
        public virtual System.String RoleSettings
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("RoleSettings", GetRoleSettingsImpl, out p))
                    return p;
                else
                    return GetRoleSettingsImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("RoleSettings", value, SetRoleSettingsImpl))
                    SetRoleSettingsImpl(value);
            }
        }
        private System.String GetRoleSettingsImpl()
        {   return (System.String)this.GetColumnValue(RoleSettingsColumn,typeof(System.String),true);   }
        private void SetRoleSettingsImpl(System.String value)
        {   this.SetColumnValue(RoleSettingsColumn, value);   }
        #endregion

        #region CreatedOnColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'CreatedOn'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedOnColumn
        {
            get
            {   return this.TypedTable.CreatedOnColumn;   }
        }

        #endregion

        #region CreatedOn

        /// <summary>
        /// <para>Gets or sets the 'CreatedOn' column value.</para>
        /// </summary>
        /// <value>The 'CreatedOn' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get
            {
                System.DateTime p;
                if (this.GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out p))
                    return p;
                else
                    return GetCreatedOnImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl))
                    SetCreatedOnImpl(value);
            }
        }
        private System.DateTime GetCreatedOnImpl()
        {   return (System.DateTime)this.GetColumnValue(CreatedOnColumn,typeof(System.DateTime),false);   }
        private void SetCreatedOnImpl(System.DateTime value)
        {   this.SetColumnValue(CreatedOnColumn, value);   }
        #endregion

        #region CreatedByColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'CreatedBy'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedByColumn
        {
            get
            {   return this.TypedTable.CreatedByColumn;   }
        }

        #endregion

        #region CreatedBy

        /// <summary>
        /// <para>Gets or sets the 'CreatedBy' column value.</para>
        /// </summary>
        /// <value>The 'CreatedBy' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [MaxTextLength(85)]
        [DBDataType(typeof(System.String))]
        public virtual System.String CreatedBy
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("CreatedBy", GetCreatedByImpl, out p))
                    return p;
                else
                    return GetCreatedByImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("CreatedBy", value, SetCreatedByImpl))
                    SetCreatedByImpl(value);
            }
        }
        private System.String GetCreatedByImpl()
        {   return (System.String)this.GetColumnValue(CreatedByColumn,typeof(System.String),false);   }
        private void SetCreatedByImpl(System.String value)
        {   this.SetColumnValue(CreatedByColumn, value);   }
        #endregion

        #region ModifiedOnColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'ModifiedOn'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn
        {
            get
            {   return this.TypedTable.ModifiedOnColumn;   }
        }

        #endregion

        #region ModifiedOn

        /// <summary>
        /// <para>Gets or sets the 'ModifiedOn' column value.</para>
        /// </summary>
        /// <value>The 'ModifiedOn' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get
            {
                System.DateTime p;
                if (this.GetInterceptor<System.DateTime>("ModifiedOn", GetModifiedOnImpl, out p))
                    return p;
                else
                    return GetModifiedOnImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.DateTime>("ModifiedOn", value, SetModifiedOnImpl))
                    SetModifiedOnImpl(value);
            }
        }
        private System.DateTime GetModifiedOnImpl()
        {   return (System.DateTime)this.GetColumnValue(ModifiedOnColumn,typeof(System.DateTime),false);   }
        private void SetModifiedOnImpl(System.DateTime value)
        {   this.SetColumnValue(ModifiedOnColumn, value);   }
        #endregion

        #region ModifiedByColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'ModifiedBy'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedByColumn
        {
            get
            {   return this.TypedTable.ModifiedByColumn;   }
        }

        #endregion

        #region ModifiedBy

        /// <summary>
        /// <para>Gets or sets the 'ModifiedBy' column value.</para>
        /// </summary>
        /// <value>The 'ModifiedBy' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [MaxTextLength(85)]
        [DBDataType(typeof(System.String))]
        public virtual System.String ModifiedBy
        {
            get
            {
                System.String p;
                if (this.GetInterceptor<System.String>("ModifiedBy", GetModifiedByImpl, out p))
                    return p;
                else
                    return GetModifiedByImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.String>("ModifiedBy", value, SetModifiedByImpl))
                    SetModifiedByImpl(value);
            }
        }
        private System.String GetModifiedByImpl()
        {   return (System.String)this.GetColumnValue(ModifiedByColumn,typeof(System.String),false);   }
        private void SetModifiedByImpl(System.String value)
        {   this.SetColumnValue(ModifiedByColumn, value);   }
        #endregion

        #region RowVersionColumn

        /// <summary>
        /// <para>Represents a reference to the corresponding 
        /// <see cref="DataTable"/> <see cref="DataColumn"/> named 'RowVersion'.</para>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {   return this.TypedTable.RowVersionColumn;   }
        }

        #endregion

        #region RowVersion

        /// <summary>
        /// <para>Gets or sets the 'RowVersion' column value.</para>
        /// </summary>
        /// <value>The 'RowVersion' column value. Cannot be set to null because its associated Column does not allow DBNulls.</value>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 RowVersion
        {
            get
            {
                System.Int32 p;
                if (this.GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out p))
                    return p;
                else
                    return GetRowVersionImpl();
            }
            set
            {
                if(!this.SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
        }
        private System.Int32 GetRowVersionImpl()
        {   return (System.Int32)this.GetColumnValue(RowVersionColumn,typeof(System.Int32),false);   }
        private void SetRowVersionImpl(System.Int32 value)
        {   this.SetColumnValue(RowVersionColumn, value);   }
        #endregion

        #region Static EntityColumn Definitions
        /// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'ImportAirRoleID' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn ImportAirRoleIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "ImportAirRoleID",
            typeof(System.Guid),
            false, true, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'RoleTypeID' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "RoleTypeID",
            typeof(System.Guid),
            true, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'RoleName' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn RoleNameEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "RoleName",
            typeof(System.String),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'OrganisationID' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "OrganisationID",
            typeof(System.Guid),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'PrintClientName' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "PrintClientName",
            typeof(System.String),
            true, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'Description' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn DescriptionEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "Description",
            typeof(System.String),
            true, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'RoleSettings' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "RoleSettings",
            typeof(System.String),
            true, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'CreatedOn' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn CreatedOnEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "CreatedOn",
            typeof(System.DateTime),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'CreatedBy' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn CreatedByEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "CreatedBy",
            typeof(System.String),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'ModifiedOn' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "ModifiedOn",
            typeof(System.DateTime),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'ModifiedBy' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn ModifiedByEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "ModifiedBy",
            typeof(System.String),
            false, false, false, DataSourceAccessType.ReadWrite);  

		/// <summary>
        /// <para>Provides a strongly-typed EntityColumn static reference for the 'RowVersion' column.</para>
        /// </summary>
        public static readonly new FensaFen.Persistence.EntityColumn RowVersionEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(ImportAirRole),
            "RowVersion",
            typeof(System.Int32),
            false, false, false, DataSourceAccessType.ReadWrite);  

        #endregion
	}// ImportAirRoleDataRow
    

}// namespace
