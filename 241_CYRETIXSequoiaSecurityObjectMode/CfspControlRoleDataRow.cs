namespace CYRETIX.Sequoia.SecurityObjectModel
{
    #region DataRow
    [global::System.Serializable]
    public abstract class CfspControlRoleDataRow : RoleBase, global::FensaFen.Persistence.Rdb.IRdbEntity
    {
        protected CfspControlRoleDataRow(global::System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder)
        {
        }
        #region Table
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public CfspControlRoleDataTable TypedTable
        {
            get
            {
                return ((global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleDataTable)(this.Table));
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Type GetTableType()
        {
            return typeof(CfspControlRoleDataTable);
        }
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = \'CF\')))";
            }
        }
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }
        #endregion Table
        #region Relationships
        [global::FensaFen.Persistence.RelationPropertyAttribute("CfspControlRole_AccessRights", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights> AccessRightses
        {
            get
            {
                global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights> propertyValue;
                if (this.GetInterceptor<global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights>>("AccessRightses", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights>>(this.GetAccessRightsesImpl), out propertyValue))
                {
                    return propertyValue;
                }
                else
                {
                    return this.GetAccessRightsesImpl();
                }
            }
        }
        private global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights> GetAccessRightsesImpl()
        {
            return this.GetManagedChildren<global::CYRETIX.Sequoia.SecurityObjectModel.AccessRights>(global::CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.CfspControlRole_AccessRights);
        }

        [global::FensaFen.Persistence.RelationPropertyAttribute("CfspControlRole_CfspControlRoleSetting", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting Settings
        {
            get
            {
                global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting propertyValue;
                if (this.GetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting>("Settings", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting>(this.GetSettingsImpl), out propertyValue))
                {
                    return propertyValue;
                }
                else
                {
                    return this.GetSettingsImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting>("Settings", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting>(this.SetSettingsImpl)))
                {
                    this.SetSettingsImpl(value);
                }
            }
        }
        private global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting GetSettingsImpl()
        {
            return this.GetChild<global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting>(global::CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.CfspControlRole_CfspControlRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetSettingsImpl(global::CYRETIX.Sequoia.SecurityObjectModel.CfspControlRoleSetting value)
        {
            if ((value == null))
            {
                this.SetNull(this.RoleIDColumn);
            }
            else
            {
                this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn);
            }
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Settings"));
        }

        [global::FensaFen.Persistence.RelationPropertyAttribute("CfspControlRole_RoleMembership", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> RoleMemberships
        {
            get
            {
                global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> propertyValue;
                if (this.GetInterceptor<global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership>>("RoleMemberships", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership>>(this.GetRoleMembershipsImpl), out propertyValue))
                {
                    return propertyValue;
                }
                else
                {
                    return this.GetRoleMembershipsImpl();
                }
            }
        }
        private global::FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> GetRoleMembershipsImpl()
        {
            return this.GetManagedChildren<global::CYRETIX.Sequoia.SecurityObjectModel.RoleMembership>(global::CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.CfspControlRole_RoleMembership);
        }

        [global::FensaFen.Persistence.RelationPropertyAttribute("Organisation_CfspControlRole", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual global::CYRETIX.Sequoia.SecurityObjectModel.Organisation Organisation
        {
            get
            {
                global::CYRETIX.Sequoia.SecurityObjectModel.Organisation propertyValue;
                if (this.GetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.Organisation>("Organisation", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.Organisation>(this.GetOrganisationImpl), out propertyValue))
                {
                    return propertyValue;
                }
                else
                {
                    return this.GetOrganisationImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.Organisation>("Organisation", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.Organisation>(this.SetOrganisationImpl)))
                {
                    this.SetOrganisationImpl(value);
                }
            }
        }
        private global::CYRETIX.Sequoia.SecurityObjectModel.Organisation GetOrganisationImpl()
        {
            return this.GetParent<global::CYRETIX.Sequoia.SecurityObjectModel.Organisation>(global::CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.Organisation_CfspControlRole, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetOrganisationImpl(global::CYRETIX.Sequoia.SecurityObjectModel.Organisation value)
        {
            if ((value == null))
            {
                this.SetNull(this.OrganisationIDColumn);
            }
            else
            {
                this.SetColumnValue(this.OrganisationIDColumn, value, value.OrganisationIDColumn);
            }
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Organisation"));
        }

        [global::FensaFen.Persistence.RelationPropertyAttribute("RoleType_CfspControlRole", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual global::CYRETIX.Sequoia.SecurityObjectModel.RoleType RoleType
        {
            get
            {
                global::CYRETIX.Sequoia.SecurityObjectModel.RoleType propertyValue;
                if (this.GetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.RoleType>("RoleType", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.RoleType>(this.GetRoleTypeImpl), out propertyValue))
                {
                    return propertyValue;
                }
                else
                {
                    return this.GetRoleTypeImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<global::CYRETIX.Sequoia.SecurityObjectModel.RoleType>("RoleType", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.SecurityObjectModel.RoleType>(this.SetRoleTypeImpl)))
                {
                    this.SetRoleTypeImpl(value);
                }
            }
        }
        private global::CYRETIX.Sequoia.SecurityObjectModel.RoleType GetRoleTypeImpl()
        {
            return this.GetParent<global::CYRETIX.Sequoia.SecurityObjectModel.RoleType>(global::CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.RoleType_CfspControlRole, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetRoleTypeImpl(global::CYRETIX.Sequoia.SecurityObjectModel.RoleType value)
        {
            if ((value == null))
            {
                this.SetNull(this.RoleTypeIDColumn);
            }
            else
            {
                this.SetColumnValue(this.RoleTypeIDColumn, value, value.RoleTypeIDColumn);
            }
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("RoleType"));
        }

        #endregion Relationships
        #region Columns
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn RoleIDColumn
        {
            get
            {
                return TypedTable.RoleIDColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid RoleID
        {
            get
            {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("RoleID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetRoleIDImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetRoleIDImpl();
                }
            }
        }
        private System.Guid GetRoleIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false)));
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        protected internal virtual global::System.Data.DataColumn RoleTypeIDColumn
        {
            get
            {
                return TypedTable.RoleTypeIDColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        protected internal virtual System.Nullable<System.Guid> RoleTypeID
        {
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.Guid>>(this.GetRoleTypeIDImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetRoleTypeIDImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("RoleTypeID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<System.Guid>>(this.SetRoleTypeIDImpl)))
                {
                    this.SetRoleTypeIDImpl(value);
                }
            }
        }
        private System.Nullable<System.Guid> GetRoleTypeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.RoleTypeIDColumn, typeof(System.Guid), true)));
        }

        private void SetRoleTypeIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(this.RoleTypeIDColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn OrganisationIDColumn
        {
            get
            {
                return TypedTable.OrganisationIDColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid OrganisationID
        {
            get
            {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("OrganisationID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetOrganisationIDImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetOrganisationIDImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.Guid>("OrganisationID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(this.SetOrganisationIDImpl)))
                {
                    this.SetOrganisationIDImpl(value);
                }
            }
        }
        private System.Guid GetOrganisationIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.OrganisationIDColumn, typeof(System.Guid), false)));
        }

        private void SetOrganisationIDImpl(System.Guid value)
        {
            this.SetColumnValue(this.OrganisationIDColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn PrintClientNameColumn
        {
            get
            {
                return TypedTable.PrintClientNameColumn;
            }
        }

        [global::FensaFen.Util.MaxTextLengthAttribute(50)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string PrintClientName
        {
            get
            {
                string value;
                if (this.GetInterceptor<string>("PrintClientName", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetPrintClientNameImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetPrintClientNameImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<string>("PrintClientName", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetPrintClientNameImpl)))
                {
                    this.SetPrintClientNameImpl(value);
                }
            }
        }
        private string GetPrintClientNameImpl()
        {
            return ((string)(this.GetColumnValue(this.PrintClientNameColumn, typeof(string), true)));
        }

        private void SetPrintClientNameImpl(string value)
        {
            this.SetColumnValue(this.PrintClientNameColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn DescriptionColumn
        {
            get
            {
                return TypedTable.DescriptionColumn;
            }
        }

        [global::FensaFen.Util.MaxTextLengthAttribute(300)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string Description
        {
            get
            {
                string value;
                if (this.GetInterceptor<string>("Description", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetDescriptionImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetDescriptionImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<string>("Description", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetDescriptionImpl)))
                {
                    this.SetDescriptionImpl(value);
                }
            }
        }
        private string GetDescriptionImpl()
        {
            return ((string)(this.GetColumnValue(this.DescriptionColumn, typeof(string), true)));
        }

        private void SetDescriptionImpl(string value)
        {
            this.SetColumnValue(this.DescriptionColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn RoleSettingsColumn
        {
            get
            {
                return TypedTable.RoleSettingsColumn;
            }
        }

        [global::FensaFen.Util.MaxTextLengthAttribute(1073741823)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string RoleSettings
        {
            get
            {
                string value;
                if (this.GetInterceptor<string>("RoleSettings", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetRoleSettingsImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetRoleSettingsImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<string>("RoleSettings", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetRoleSettingsImpl)))
                {
                    this.SetRoleSettingsImpl(value);
                }
            }
        }
        private string GetRoleSettingsImpl()
        {
            return ((string)(this.GetColumnValue(this.RoleSettingsColumn, typeof(string), true)));
        }

        private void SetRoleSettingsImpl(string value)
        {
            this.SetColumnValue(this.RoleSettingsColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn CreatedOnColumn
        {
            get
            {
                return TypedTable.CreatedOnColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get
            {
                System.DateTime value;
                if (this.GetInterceptor<System.DateTime>("CreatedOn", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.DateTime>(this.GetCreatedOnImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetCreatedOnImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<System.DateTime>(this.SetCreatedOnImpl)))
                {
                    this.SetCreatedOnImpl(value);
                }
            }
        }
        private System.DateTime GetCreatedOnImpl()
        {
            return ((System.DateTime)(this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false)));
        }

        private void SetCreatedOnImpl(System.DateTime value)
        {
            this.SetColumnValue(this.CreatedOnColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn CreatedByColumn
        {
            get
            {
                return TypedTable.CreatedByColumn;
            }
        }

        [global::FensaFen.Util.MaxTextLengthAttribute(85)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string CreatedBy
        {
            get
            {
                string value;
                if (this.GetInterceptor<string>("CreatedBy", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetCreatedByImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetCreatedByImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<string>("CreatedBy", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetCreatedByImpl)))
                {
                    this.SetCreatedByImpl(value);
                }
            }
        }
        private string GetCreatedByImpl()
        {
            return ((string)(this.GetColumnValue(this.CreatedByColumn, typeof(string), false)));
        }

        private void SetCreatedByImpl(string value)
        {
            this.SetColumnValue(this.CreatedByColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn ModifiedOnColumn
        {
            get
            {
                return TypedTable.ModifiedOnColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get
            {
                System.DateTime value;
                if (this.GetInterceptor<System.DateTime>("ModifiedOn", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.DateTime>(this.GetModifiedOnImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetModifiedOnImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<System.DateTime>(this.SetModifiedOnImpl)))
                {
                    this.SetModifiedOnImpl(value);
                }
            }
        }
        private System.DateTime GetModifiedOnImpl()
        {
            return ((System.DateTime)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false)));
        }

        private void SetModifiedOnImpl(System.DateTime value)
        {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn ModifiedByColumn
        {
            get
            {
                return TypedTable.ModifiedByColumn;
            }
        }

        [global::FensaFen.Util.MaxTextLengthAttribute(85)]
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        public virtual string ModifiedBy
        {
            get
            {
                string value;
                if (this.GetInterceptor<string>("ModifiedBy", new global::FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetModifiedByImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetModifiedByImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<string>("ModifiedBy", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<string>(this.SetModifiedByImpl)))
                {
                    this.SetModifiedByImpl(value);
                }
            }
        }
        private string GetModifiedByImpl()
        {
            return ((string)(this.GetColumnValue(this.ModifiedByColumn, typeof(string), false)));
        }

        private void SetModifiedByImpl(string value)
        {
            this.SetColumnValue(this.ModifiedByColumn, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

        [global::FensaFen.Util.DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int value;
                if (this.GetInterceptor<int>("RowVersion", new global::FensaFen.Persistence.Entity.PropertyGetterCore<int>(this.GetRowVersionImpl), out value))
                {
                    return value;
                }
                else
                {
                    return this.GetRowVersionImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<int>(this.SetRowVersionImpl)))
                {
                    this.SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl()
        {
            return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }

        private void SetRowVersionImpl(int value)
        {
            this.SetColumnValue(this.RowVersionColumn, value);
        }

        #endregion Columns
        #endregion DataRow
        #region FieldNames
        #region Columns
        /// <summary>
        /// Represents underlying entity column "RoleID".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RoleIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "RoleID", typeof(System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "RoleTypeID".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "RoleTypeID", typeof(System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "OrganisationID".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "OrganisationID", typeof(System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "RoleName".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RoleNameEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "RoleName", typeof(string), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "PrintClientName".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn PrintClientNameEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "PrintClientName", typeof(string), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "Description".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "Description", typeof(string), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "RoleSettings".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RoleSettingsEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "RoleSettings", typeof(string), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "CreatedOn".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "CreatedOn", typeof(System.DateTime), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "CreatedBy".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "CreatedBy", typeof(string), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "ModifiedOn".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "ModifiedOn", typeof(System.DateTime), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "ModifiedBy".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "ModifiedBy", typeof(string), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents underlying entity column "RowVersion".  Use this field if you need to refer
        /// to the column in a &lt;see cref="Predicate"&gt; or &lt;see cref="Sort"&gt; expression that is associated
        /// with a query.  You can also use string literals in the expression instead of this field;  however, you
        /// run the risk that this source code will become out of sync with the data source if, for example, 
        /// the column name is changed.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CfspControlRole), "RowVersion", typeof(int), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        #endregion Columns
        #endregion FieldNames
    }
}
