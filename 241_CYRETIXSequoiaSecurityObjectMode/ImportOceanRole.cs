/*
 * Maps one row of an ImportOceanRoleDataTable onto a typed role entity, and SqlWhereClause limits
 * the rows it stands for to those whose role type has RoleTypeKey 'IO'. Every scalar and
 * relationship property follows the same path: the public accessor offers the read or write to
 * GetInterceptor or SetInterceptor, together with a delegate to its private Impl method, and calls
 * the Impl directly only when the interceptor reports that it did not handle the call. Column Impl
 * methods work through the XxxColumn properties, and each of these resolves against TypedTable, so
 * the row must belong to an ImportOceanRoleDataTable. Relationship setters write a key column and
 * then raise PropertyChanged under the relationship's name.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    #region Entity Class

    /// <summary>
    /// The generated class provides the base class for some properties of the real class (<see cref="ImportOceanRole"/>).
    /// </summary>
    [global::System.Serializable()]
    public abstract class ImportOceanRoleDataRow : RoleBase, IRdbEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportOceanRoleDataRow"/> class.
        /// </summary>
        protected ImportOceanRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #region Basic Methods

        /// <summary>
        /// Gets the strongly typed parent DataTable.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ImportOceanRoleDataTable TypedTable
        {
            get
            {
                // The cast throws InvalidCastException when the row's table is of any other type,
                // and every XxxColumn property below reads its column through here, so all column
                // access shares that precondition.
                return ((ImportOceanRoleDataTable)(base.Table));
            }
        }

        /// <summary>
        /// Returns the type of the typed DataTable class associated with this DataRow. 
        /// </summary>
        /// <returns>The type of the associated typed DataTable</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            // The method is static and declared with new, so it is chosen by the static type at
            // the call site: a call made through RoleBase does not reach this method.
            return typeof(ImportOceanRoleDataTable);
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // A row qualifies only when its RoleTypeID appears among the RoleType rows with
                // RoleTypeKey 'IO'. A row whose RoleTypeID is null never qualifies, because an IN
                // test on NULL is not true in SQL. Setting RoleType or RoleTypeID to another type
                // therefore moves the row out of the set this filter describes.
                return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'IO')))";
            }
        }

        /// <summary>
        /// Gets whether to use DISTINCT clause.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // Returns false here; as a virtual property it can be overridden to request
                // DISTINCT.
                return false;
            }
        }

        #endregion

        #region Relationship Properties

        /// <summary>
        /// The AccessRightses property get method.
        /// </summary>
        [RelationProperty("ImportOceanRole_AccessRights", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<AccessRights> AccessRightses
        {
            get
            {
                ReadOnlyEntityList<AccessRights> value;
                // GetInterceptor gets the property name and a delegate to the Impl method. When it
                // returns true, the out value is returned as it is. Otherwise the list comes
                // straight from GetAccessRightsesImpl. Every getter in this class uses this same
                // two-way shape.
                if (this.GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses", delegate() { return GetAccessRightsesImpl(); }, out value)) {
                    return value;
                }
                else {
                    return GetAccessRightsesImpl();
                }
            }
        }

        private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl()
        {
            // The list is read through GetManagedChildren over the ImportOceanRole_AccessRights
            // relation. No query strategy is passed here, unlike the single Settings child and the
            // two parents, which all pass DefaultQueryStrategy.
            return GetManagedChildren<AccessRights>(EntityRelations.ImportOceanRole_AccessRights);
        }


        /// <summary>
        /// The Settings property get method.
        /// </summary>
        [RelationProperty("ImportOceanRole_ImportOceanRoleSetting", QueryDirection.ChildQuery)]
        public virtual ImportOceanRoleSetting Settings
        {
            get
            {
                ImportOceanRoleSetting value;
                // This is the same interceptor shape as the other getters, except that it yields
                // one related ImportOceanRoleSetting rather than a list.
                if (this.GetInterceptor<ImportOceanRoleSetting>("Settings", delegate() { return GetSettingsImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetSettingsImpl();
                }
            }
            set
            {
                // SetInterceptor returns true when it has handled the write, and only on false is
                // SetSettingsImpl called here. When it returns true, whether the Impl runs is up
                // to the interceptor, which holds the delegate.
                if (!this.SetInterceptor<ImportOceanRoleSetting>("Settings", value, delegate(ImportOceanRoleSetting newValue) { SetSettingsImpl(newValue); }))
                {
                    SetSettingsImpl(value);
                }
            }
        }

        private ImportOceanRoleSetting GetSettingsImpl()
        {
            // The single child is loaded with GetChild over
            // ImportOceanRole_ImportOceanRoleSetting, using the persistence manager's
            // DefaultQueryStrategy.
            return GetChild<ImportOceanRoleSetting>(EntityRelations.ImportOceanRole_ImportOceanRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetSettingsImpl(ImportOceanRoleSetting value)
        {
            // A null setting clears this row's RoleID column. Otherwise SetColumnValue receives
            // the setting and the setting's own RoleIDColumn, so the value written into this row's
            // RoleID is taken from the setting.
            if (value == null) {
                this.SetNull(RoleIDColumn);
            }
            else {
                this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
            }

            // The event is raised after either branch. It is named for the Settings relationship,
            // not for the RoleID column that was written.
            OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
        }


        /// <summary>
        /// The RoleMemberships property get method.
        /// </summary>
        [RelationProperty("ImportOceanRole_RoleMembership", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships
        {
            get
            {
                ReadOnlyEntityList<RoleMembership> value;
                // This is the same interceptor-or-Impl path as AccessRightses, for the membership
                // list.
                if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", delegate() { return GetRoleMembershipsImpl(); }, out value)) {
                    return value;
                }
                else {
                    return GetRoleMembershipsImpl();
                }
            }
        }

        private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl()
        {
            // Memberships are read through GetManagedChildren over ImportOceanRole_RoleMembership,
            // without a query strategy argument.
            return GetManagedChildren<RoleMembership>(EntityRelations.ImportOceanRole_RoleMembership);
        }


        /// <summary>
        /// The Organisation property get and set method.
        /// </summary>
        [RelationProperty("Organisation_ImportOceanRole", QueryDirection.ParentQuery)]
        public virtual Organisation Organisation
        {
            get
            {
                Organisation value;
                // The parent getter follows the same path: the interceptor's value is used when it
                // returns true, and GetOrganisationImpl is used otherwise.
                if (this.GetInterceptor<Organisation>("Organisation", delegate() { return GetOrganisationImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetOrganisationImpl();
                }
            }
            set
            {
                // The write reaches SetOrganisationImpl directly only when SetInterceptor returns
                // false.
                if (!this.SetInterceptor<Organisation>("Organisation", value, delegate(Organisation newValue) { SetOrganisationImpl(newValue); }))
                {
                    SetOrganisationImpl(value);
                }
            }
        }

        private Organisation GetOrganisationImpl()
        {
            // The parent is resolved with GetParent over Organisation_ImportOceanRole, using
            // DefaultQueryStrategy, as RoleType is.
            return GetParent<Organisation>(EntityRelations.Organisation_ImportOceanRole, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetOrganisationImpl(Organisation value)
        {
            // Null clears OrganisationID. Otherwise the parent's own OrganisationIDColumn is
            // passed, so the key written comes from the Organisation.
            if (value == null) {
                this.SetNull(OrganisationIDColumn);
            }
            else {
                this.SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
            }

            // PropertyChanged is raised for both the null and the non-null branch, under the name
            // Organisation.
            this.OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
        }


        /// <summary>
        /// The RoleType property get and set method.
        /// </summary>
        [RelationProperty("RoleType_ImportOceanRole", QueryDirection.ParentQuery)]
        public virtual RoleType RoleType
        {
            get
            {
                RoleType value;
                // This is the same getter shape as Organisation, for the RoleType parent.
                if (this.GetInterceptor<RoleType>("RoleType", delegate() { return GetRoleTypeImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetRoleTypeImpl();
                }
            }
            set
            {
                // As with the other relationship setters, SetRoleTypeImpl is called here only when
                // SetInterceptor declines the write.
                if (!this.SetInterceptor<RoleType>("RoleType", value, delegate(RoleType newValue) { SetRoleTypeImpl(newValue); }))
                {
                    SetRoleTypeImpl(value);
                }
            }
        }

        private RoleType GetRoleTypeImpl()
        {
            // The parent is resolved with GetParent over RoleType_ImportOceanRole, using
            // DefaultQueryStrategy.
            return GetParent<RoleType>(EntityRelations.RoleType_ImportOceanRole, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetRoleTypeImpl(RoleType value)
        {
            // Null clears RoleTypeID, and so does a type whose key is not 'IO'. Either change
            // leaves the row outside what SqlWhereClause selects. A non-null type passes its
            // RoleTypeIDColumn, so the key comes from the RoleType row.
            if (value == null) {
                this.SetNull(RoleTypeIDColumn);
            }
            else {
                this.SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
            }

            // The event is raised under RoleType after the column is written in either branch.
            this.OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
        }
        #endregion

        #region Column Properties

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="RoleID"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleIDColumn
        {
            get
            {
                // The column handle is fetched from TypedTable on every access and is not stored
                // on the row.
                return this.TypedTable.RoleIDColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual System.Guid RoleID
        {
            get
            {
                System.Guid value;
                // RoleID has only a getter. Within this class, RoleIDColumn is written only by
                // SetSettingsImpl.
                if (this.GetInterceptor<System.Guid>("RoleID", delegate() { return GetRoleIDImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetRoleIDImpl();
                }
            }
        }

        private System.Guid GetRoleIDImpl()
        {
            // The third argument is false here. It is true only for RoleTypeID, PrintClientName,
            // Description and RoleSettings, the same four columns whose EntityColumn is built with
            // true as its fourth argument. The result is unboxed to Guid, and unboxing null to a
            // value type throws NullReferenceException, so this read needs the column to hold a
            // value.
            return ((System.Guid)(this.GetColumnValue(RoleIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="RoleType"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal virtual DataColumn RoleTypeIDColumn
        {
            // This property is protected internal, like RoleTypeID, so only derived types and this
            // assembly see it. The public route to the same column is the RoleType relationship.
            get
            {
                return this.TypedTable.RoleTypeIDColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        protected internal virtual Nullable<System.Guid> RoleTypeID
        {
            get
            {
                Nullable<System.Guid> value;
                // The getter shape is unchanged. The difference is the Nullable<Guid> type, which
                // lets a missing role type come back as null.
                if (this.GetInterceptor<Nullable<System.Guid>>("RoleTypeID", delegate() { return GetRoleTypeIDImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetRoleTypeIDImpl();
                }
            }
            set
            {
                // A direct write of the ID goes through SetInterceptor like the relationship
                // writes, but it ends in SetRoleTypeIDImpl instead of SetRoleTypeImpl.
                if (!this.SetInterceptor<Nullable<System.Guid>>("RoleTypeID", value, delegate(Nullable<System.Guid> newValue) { SetRoleTypeIDImpl(newValue); }))
                {
                    SetRoleTypeIDImpl(value);
                }
            }
        }

        private Nullable<System.Guid> GetRoleTypeIDImpl()
        {
            // GetColumnValue is asked for typeof(Guid) with the flag set to true. The result is
            // cast to Nullable<Guid>, and unboxing null to Nullable<Guid> yields null rather than
            // throwing.
            return ((Nullable<System.Guid>)(this.GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true)));
        }

        private void SetRoleTypeIDImpl(Nullable<System.Guid> value)
        {
            // Unlike SetRoleTypeImpl, this method raises no PropertyChanged itself. Writing null
            // or a non-'IO' type here has the same effect on SqlWhereClause as clearing RoleType.
            this.SetColumnValue(RoleTypeIDColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="Organisation"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OrganisationIDColumn
        {
            get
            {
                return this.TypedTable.OrganisationIDColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual System.Guid OrganisationID
        {
            get
            {
                System.Guid value;
                // OrganisationID is the scalar view of the column that the Organisation
                // relationship also writes, and it is read through the same interceptor shape.
                if (this.GetInterceptor<System.Guid>("OrganisationID", delegate() { return GetOrganisationIDImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetOrganisationIDImpl();
                }
            }
            set
            {
                // Writes arrive here as a plain Guid, so a value type cannot be used to clear the
                // column. Only the Organisation setter with null does that.
                if (!this.SetInterceptor<System.Guid>("OrganisationID", value, delegate(System.Guid newValue) { SetOrganisationIDImpl(newValue); }))
                {
                    SetOrganisationIDImpl(value);
                }
            }
        }

        private System.Guid GetOrganisationIDImpl()
        {
            // This is read with false and unboxed to Guid, as RoleID is, so the column must hold a
            // value.
            return ((System.Guid)(this.GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false)));
        }

        private void SetOrganisationIDImpl(System.Guid value)
        {
            // This writes the column only. Unlike SetOrganisationImpl, it raises no
            // PropertyChanged itself.
            this.SetColumnValue(OrganisationIDColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="PrintClientName"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PrintClientNameColumn
        {
            get
            {
                return this.TypedTable.PrintClientNameColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(String))]
        public virtual System.String PrintClientName
        {
            get
            {
                System.String value;
                // This is the same getter shape; the attribute above declares a 50-character limit
                // for this text.
                if (this.GetInterceptor<System.String>("PrintClientName", delegate() { return GetPrintClientNameImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetPrintClientNameImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.String>("PrintClientName", value, delegate(System.String newValue) { SetPrintClientNameImpl(newValue); }))
                {
                    SetPrintClientNameImpl(value);
                }
            }
        }

        private System.String GetPrintClientNameImpl()
        {
            // This is read with true, so a null column comes back as a null string; the cast to
            // string passes null through.
            return ((System.String)(this.GetColumnValue(PrintClientNameColumn, typeof(System.String), true)));
        }

        private void SetPrintClientNameImpl(System.String value)
        {
            // The value, null included, is handed to SetColumnValue unchanged. No length check
            // against the 50-character limit happens in this method.
            this.SetColumnValue(PrintClientNameColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="Description"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn
        {
            get
            {
                return this.TypedTable.DescriptionColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [MaxTextLength(300)]
        [DBDataType(typeof(String))]
        public virtual System.String Description
        {
            get
            {
                System.String value;
                // The Description getter follows the same path as PrintClientName; its attribute
                // declares a 300-character limit.
                if (this.GetInterceptor<System.String>("Description", delegate() { return GetDescriptionImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetDescriptionImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.String>("Description", value, delegate(System.String newValue) { SetDescriptionImpl(newValue); }))
                {
                    SetDescriptionImpl(value);
                }
            }
        }

        private System.String GetDescriptionImpl()
        {
            // This is read with true, so a null column yields a null Description.
            return ((System.String)(this.GetColumnValue(DescriptionColumn, typeof(System.String), true)));
        }

        private void SetDescriptionImpl(System.String value)
        {
            // As with PrintClientName, no length check is made here against the declared
            // 300-character limit.
            this.SetColumnValue(DescriptionColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="RoleSettings"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RoleSettingsColumn
        {
            get
            {
                return this.TypedTable.RoleSettingsColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [MaxTextLength(1073741823)]
        [DBDataType(typeof(String))]
        public virtual System.String RoleSettings
        {
            get
            {
                System.String value;
                // RoleSettings holds the role's settings as one string under the largest
                // MaxTextLength in this class.
                if (this.GetInterceptor<System.String>("RoleSettings", delegate() { return GetRoleSettingsImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetRoleSettingsImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.String>("RoleSettings", value, delegate(System.String newValue) { SetRoleSettingsImpl(newValue); }))
                {
                    SetRoleSettingsImpl(value);
                }
            }
        }

        private System.String GetRoleSettingsImpl()
        {
            // This is read with true, so a null column yields null. The whole text is returned as
            // one string on each read.
            return ((System.String)(this.GetColumnValue(RoleSettingsColumn, typeof(System.String), true)));
        }

        private void SetRoleSettingsImpl(System.String value)
        {
            // The string is stored as given. This class does not parse or check its content.
            this.SetColumnValue(RoleSettingsColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="CreatedOn"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn
        {
            get
            {
                return this.TypedTable.CreatedOnColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get
            {
                System.DateTime value;
                // CreatedOn is a DateTime, a value type, read and written through the usual
                // interceptor path.
                if (this.GetInterceptor<System.DateTime>("CreatedOn", delegate() { return GetCreatedOnImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetCreatedOnImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, delegate(System.DateTime newValue) { SetCreatedOnImpl(newValue); }))
                {
                    SetCreatedOnImpl(value);
                }
            }
        }

        private System.DateTime GetCreatedOnImpl()
        {
            // This is read with false and unboxed to DateTime, so a null column value would throw
            // NullReferenceException at the cast.
            return ((System.DateTime)(this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false)));
        }

        private void SetCreatedOnImpl(System.DateTime value)
        {
            // This class exposes the value through a public setter and does not set it by itself.
            this.SetColumnValue(CreatedOnColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="CreatedBy"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn
        {
            get
            {
                return this.TypedTable.CreatedByColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [MaxTextLength(85)]
        [DBDataType(typeof(String))]
        public virtual System.String CreatedBy
        {
            get
            {
                System.String value;
                // CreatedBy is text with an 85-character limit in its attribute, read through the
                // usual interceptor path.
                if (this.GetInterceptor<System.String>("CreatedBy", delegate() { return GetCreatedByImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetCreatedByImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.String>("CreatedBy", value, delegate(System.String newValue) { SetCreatedByImpl(newValue); }))
                {
                    SetCreatedByImpl(value);
                }
            }
        }

        private System.String GetCreatedByImpl()
        {
            // This is read with false, matching the false fourth argument of
            // CreatedByEntityColumn. The string cast alone would not fail on null.
            return ((System.String)(this.GetColumnValue(CreatedByColumn, typeof(System.String), false)));
        }

        private void SetCreatedByImpl(System.String value)
        {
            // This passes the value on as given, with no length check in this method.
            this.SetColumnValue(CreatedByColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="ModifiedOn"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn
        {
            get
            {
                return this.TypedTable.ModifiedOnColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get
            {
                System.DateTime value;
                // ModifiedOn mirrors CreatedOn: a DateTime column with a public setter.
                if (this.GetInterceptor<System.DateTime>("ModifiedOn", delegate() { return GetModifiedOnImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetModifiedOnImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, delegate(System.DateTime newValue) { SetModifiedOnImpl(newValue); }))
                {
                    SetModifiedOnImpl(value);
                }
            }
        }

        private System.DateTime GetModifiedOnImpl()
        {
            // This is read with false and unboxed to DateTime, so the column needs a value, as it
            // does for CreatedOn.
            return ((System.DateTime)(this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false)));
        }

        private void SetModifiedOnImpl(System.DateTime value)
        {
            this.SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="ModifiedBy"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn
        {
            get
            {
                return this.TypedTable.ModifiedByColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [MaxTextLength(85)]
        [DBDataType(typeof(String))]
        public virtual System.String ModifiedBy
        {
            get
            {
                System.String value;
                // ModifiedBy mirrors CreatedBy, with an 85-character limit in its attribute.
                if (this.GetInterceptor<System.String>("ModifiedBy", delegate() { return GetModifiedByImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetModifiedByImpl();
                }
            }
            set
            {
                if (!this.SetInterceptor<System.String>("ModifiedBy", value, delegate(System.String newValue) { SetModifiedByImpl(newValue); }))
                {
                    SetModifiedByImpl(value);
                }
            }
        }

        private System.String GetModifiedByImpl()
        {
            // This is read with false, as CreatedBy is.
            return ((System.String)(this.GetColumnValue(ModifiedByColumn, typeof(System.String), false)));
        }

        private void SetModifiedByImpl(System.String value)
        {
            this.SetColumnValue(ModifiedByColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the <see cref="RowVersion"/> property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
        {
            get
            {
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Gets the property value of the given column.
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 RowVersion
        {
            get
            {
                System.Int32 value;
                // RowVersion is an Int32 column read through the same interceptor shape.
                if (this.GetInterceptor<System.Int32>("RowVersion", delegate() { return GetRowVersionImpl(); }, out value))
                {
                    return value;
                }
                else
                {
                    return GetRowVersionImpl();
                }
            }
            set
            {
                // The setter lets a caller store any Int32. This class does not increment or
                // compare the value itself.
                if (!this.SetInterceptor<System.Int32>("RowVersion", value, delegate(System.Int32 newValue) { SetRowVersionImpl(newValue); }))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        private System.Int32 GetRowVersionImpl()
        {
            // This is read with false and unboxed to int, so a null column value would throw at
            // the cast.
            return ((System.Int32)(this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false)));
        }

        private void SetRowVersionImpl(System.Int32 value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }
        #endregion

        #region EntityColumn accessors

        /// <summary>
        /// The EntityColumn for the RoleID property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRole), "RoleID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the RoleTypeID property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ImportOceanRole), "RoleTypeID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the OrganisationID property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ImportOceanRole), "OrganisationID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the RoleName property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ImportOceanRole), "RoleName", typeof(System.String), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the PrintClientName property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ImportOceanRole), "PrintClientName", typeof(System.String), true, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the Description property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ImportOceanRole), "Description", typeof(System.String), true, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the RoleSettings property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ImportOceanRole), "RoleSettings", typeof(System.String), true, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the CreatedOn property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportOceanRole), "CreatedOn", typeof(System.DateTime), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the CreatedBy property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportOceanRole), "CreatedBy", typeof(System.String), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the ModifiedOn property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ImportOceanRole), "ModifiedOn", typeof(System.DateTime), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the ModifiedBy property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ImportOceanRole), "ModifiedBy", typeof(System.String), false, false, false, default(DataSourceAccessType));
        /// <summary>
        /// The EntityColumn for the RowVersion property. Use this to setup include criteria in queries.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportOceanRole), "RowVersion", typeof(System.Int32), false, false, false, default(DataSourceAccessType));
        #endregion
    }
    #endregion
}
