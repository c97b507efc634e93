/*
 * Maps one database row of the role table to typed properties for the "export air" kind of role,
 * and supplies a fixed SQL filter that selects only that kind. Every scalar and relation property
 * follows one pattern: the public accessor first offers the call to the inherited GetInterceptor
 * or SetInterceptor, passing its private Impl method as the fallback delegate, and runs that Impl
 * itself only when the interceptor reports it did not handle the call. Impl getters read the
 * current row through the DataColumn objects of the typed table, and Impl setters write through
 * SetColumnValue. Relation properties resolve linked entities by EntityRelations keys, and the
 * static EntityColumn fields at the end describe each column to the persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// ExportAirRoleDataRow is the abstract base object for the ExportAirRole domain entity object.
    /// </summary>
    [Serializable()]
    public abstract class ExportAirRoleDataRow : RoleBase, IRdbEntity {

        /// <summary>
        /// Only forwards the DataRowBuilder to the base class; the row keeps no fields of its own,
        /// and every value below lives in the underlying DataRow.
        /// </summary>
        protected ExportAirRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #region Metadata related members

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new ExportAirRoleDataTable TypedTable {
            // Every Column property below goes through this cast, so a row attached to a table
            // that is not an ExportAirRoleDataTable fails here with an InvalidCastException rather
            // than later.
            get { return (ExportAirRoleDataTable) base.Table; }
        }
        
        // static class members
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() { return typeof(ExportAirRoleDataTable); }
        

        /// <summary>
        /// Virtual, so a subclass can replace the filter; the value is a constant and does not
        /// depend on the row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
          // Keeps only rows whose RoleTypeID belongs to a RoleType with key 'EA'; the leading
          // space and the outer parentheses let the fragment be joined after other conditions
          // without changing their grouping.
          get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'EA')))"; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
          // Constant false, so this entity never asks for a DISTINCT query through this property.
          get { return false; }
        }

        #endregion

        #region Entity level member relations with other entities

        /// <summary>
        /// The QueryDirection.ChildQuery argument marks this as a one-to-many list of children, in
        /// contrast to the single parent returned by RoleType.
        /// </summary>
        [RelationProperty("ExportAirRole_AccessRight", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<AccessRight> AccessRights {
            // If GetInterceptor returns true, its out value is returned as is; otherwise the list
            // comes straight from GetAccessRightsImpl. The list is read-only and there is no
            // setter, so links are changed on the AccessRight side.
            get {
                ReadOnlyEntityList<AccessRight> accessRights;
                if (GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights",
                        GetAccessRightsImpl, out accessRights)) return accessRights;
                return GetAccessRightsImpl();
            }
        }
        private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() { 
          // Resolves the children through the ExportAirRole_AccessRight relation key; the same
          // shape is repeated for Settings and RoleMemberships with their own keys.
          return GetManagedChildren<AccessRight>(EntityRelations.ExportAirRole_AccessRight);
        }

        [RelationProperty("ExportAirRole_ExportAirRoleSetting", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExportAirRoleSetting> Settings {
            get {
                ReadOnlyEntityList<ExportAirRoleSetting> exportAirRoleSettings;
                if (GetInterceptor<ReadOnlyEntityList<ExportAirRoleSetting>>("Settings",
                        GetSettingsImpl, out exportAirRoleSettings)) return exportAirRoleSettings;
                return GetSettingsImpl();
            }
        }
        private ReadOnlyEntityList<ExportAirRoleSetting> GetSettingsImpl() { 
          return GetManagedChildren<ExportAirRoleSetting>(EntityRelations.ExportAirRole_ExportAirRoleSetting);
        }

        [RelationProperty("ExportAirRole_RoleMembership", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
            get {
                ReadOnlyEntityList<RoleMembership> roleMemberships;
                if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships",
                        GetRoleMembershipsImpl, out roleMemberships)) return roleMemberships;
                return GetRoleMembershipsImpl();
            }
        }
        private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() { 
          return GetManagedChildren<RoleMembership>(EntityRelations.ExportAirRole_RoleMembership);
        }

        /// <summary>
        /// Parent relation: one RoleType per role, read and written through the RoleTypeID foreign
        /// key column.
        /// </summary>
        [RelationProperty("RoleType_ExportAirRole", QueryDirection.ParentQuery)]
        public virtual RoleType RoleType {
            get {
                RoleType roleType;
                if (GetInterceptor<RoleType>("RoleType", GetRoleTypeImpl, out roleType)) return roleType;
                return GetRoleTypeImpl();
            }
            set {
                // SetInterceptor returning true means the assignment was handled, so
                // SetRoleTypeImpl runs at most once per set, either inside the interceptor or
                // here.
                if (! SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl)) SetRoleTypeImpl(value);
            }
        }
        private RoleType GetRoleTypeImpl() {
            // Looks up the parent with the persistence manager's default query strategy rather
            // than a strategy chosen by the caller.
            return GetParent<RoleType>(EntityRelations.RoleType_ExportAirRole, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetRoleTypeImpl(RoleType value) {
          // A null value clears the foreign key; otherwise the key is copied from the given
          // RoleType's RoleTypeIDColumn into this row's RoleTypeIDColumn, so only the key is
          // stored, not the object.
          if (value == null) SetNull(RoleTypeIDColumn);
          else SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
          // Raised after either branch, so binding clients see a RoleType change even when it was
          // cleared. Setting RoleTypeID directly calls no OnPropertyChanged for RoleType in this
          // class.
          OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
        }
        
        #endregion

        #region Entity Column and Property definitions

        // Columns
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ExportAirRoleIDColumn {
            get { return TypedTable.ExportAirRoleIDColumn; }
        }

        /// <summary>
        /// Read-only here: the property has no setter, and its EntityColumn is the only one with
        /// the second flag set to true.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid ExportAirRoleID {
            get {
                Guid exportAirRoleID;
                if (GetInterceptor<Guid>("ExportAirRoleID",
                        GetExportAirRoleIDImpl, out exportAirRoleID)) return exportAirRoleID;
                return GetExportAirRoleIDImpl();
            }
        }
        private Guid GetExportAirRoleIDImpl() {
            // Passes false as the last argument and casts to non-nullable Guid; the columns
            // declared the same way (RoleName, OrganisationID, CreatedOn, CreatedBy, ModifiedOn,
            // ModifiedBy, RowVersion) are all read with false.
            return (Guid) GetColumnValue(ExportAirRoleIDColumn, typeof(Guid), false);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RoleTypeIDColumn {
            get { return TypedTable.RoleTypeIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid? RoleTypeID {
            get {
                Guid? roleTypeID;
                if (GetInterceptor<Guid?>("RoleTypeID",
                        GetRoleTypeIDImpl, out roleTypeID)) return roleTypeID;
                return GetRoleTypeIDImpl();
            }
            set {
                if (! SetInterceptor<Guid?>("RoleTypeID", value, SetRoleTypeIDImpl)) SetRoleTypeIDImpl(value);
            }
        }
        private Guid? GetRoleTypeIDImpl() {
            // Passes true and casts to Guid?, so a null reference from GetColumnValue becomes a
            // null RoleTypeID instead of failing the cast as it would for Guid.
            return (Guid?) GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
        }
        private void SetRoleTypeIDImpl(Guid? value) {
            // Writes the raw key only; the RoleType property reads through GetParent, so it
            // reflects the new key on its next read.
            SetColumnValue(RoleTypeIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RoleNameColumn {
            get { return TypedTable.RoleNameColumn; }
        }

        /// <summary>
        /// MaxTextLength(50) is declared as metadata; the setter passes the value straight to
        /// SetColumnValue and no length check appears in this class.
        /// </summary>
        [DBDataType(typeof(String)), MaxTextLength(50)]
        public virtual string RoleName {
            get {
                string roleName;
                if (GetInterceptor<string>("RoleName",
                        GetRoleNameImpl, out roleName)) return roleName;
                return GetRoleNameImpl();
            }
            set {
                if (! SetInterceptor<string>("RoleName", value, SetRoleNameImpl)) SetRoleNameImpl(value);
            }
        }
        private string GetRoleNameImpl() {
            return (String) GetColumnValue(RoleNameColumn, typeof(String), false);
        }
        private void SetRoleNameImpl(string value) {
            SetColumnValue(RoleNameColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn OrganisationIDColumn {
            get { return TypedTable.OrganisationIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid OrganisationID {
            get {
                Guid organisationID;
                if (GetInterceptor<Guid>("OrganisationID",
                        GetOrganisationIDImpl, out organisationID)) return organisationID;
                return GetOrganisationIDImpl();
            }
            set {
                if (! SetInterceptor<Guid>("OrganisationID", value, SetOrganisationIDImpl)) SetOrganisationIDImpl(value);
            }
        }
        private Guid GetOrganisationIDImpl() {
            return (Guid) GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
        }
        private void SetOrganisationIDImpl(Guid value) {
            SetColumnValue(OrganisationIDColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PrintClientNameColumn {
            get { return TypedTable.PrintClientNameColumn; }
        }

        [DBDataType(typeof(String)), MaxTextLength(50)]
        public virtual string PrintClientName {
            get {
                string printClientName;
                if (GetInterceptor<string>("PrintClientName",
                        GetPrintClientNameImpl, out printClientName)) return printClientName;
                return GetPrintClientNameImpl();
            }
            set {
                if (! SetInterceptor<string>("PrintClientName", value, SetPrintClientNameImpl)) SetPrintClientNameImpl(value);
            }
        }
        private string GetPrintClientNameImpl() {
            // Read with true, like Description and RoleSettings, so these three strings may come
            // back null while RoleName is read with false.
            return (String) GetColumnValue(PrintClientNameColumn, typeof(String), true);
        }
        private void SetPrintClientNameImpl(string value) {
            SetColumnValue(PrintClientNameColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }
        }

        [DBDataType(typeof(String)), MaxTextLength(300)]
        public virtual string Description {
            get {
                string description;
                if (GetInterceptor<string>("Description",
                        GetDescriptionImpl, out description)) return description;
                return GetDescriptionImpl();
            }
            set {
                if (! SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
            }
        }
        private string GetDescriptionImpl() {
            return (String) GetColumnValue(DescriptionColumn, typeof(String), true);
        }
        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RoleSettingsColumn {
            get { return TypedTable.RoleSettingsColumn; }
        }

        /// <summary>
        /// 1073741823 equals 2 to the power 30 minus 1, far above the 50 and 300 limits on the
        /// other strings.
        /// </summary>
        [DBDataType(typeof(String)), MaxTextLength(1073741823)]
        public virtual string RoleSettings {
            get {
                string roleSettings;
                if (GetInterceptor<string>("RoleSettings",
                        GetRoleSettingsImpl, out roleSettings)) return roleSettings;
                return GetRoleSettingsImpl();
            }
            set {
                if (! SetInterceptor<string>("RoleSettings", value, SetRoleSettingsImpl)) SetRoleSettingsImpl(value);
            }
        }
        private string GetRoleSettingsImpl() {
            return (String) GetColumnValue(RoleSettingsColumn, typeof(String), true);
        }
        private void SetRoleSettingsImpl(string value) {
            SetColumnValue(RoleSettingsColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CreatedOnColumn {
            get { return TypedTable.CreatedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual DateTime CreatedOn {
            get {
                DateTime createdOn;
                if (GetInterceptor<DateTime>("CreatedOn",
                        GetCreatedOnImpl, out createdOn)) return createdOn;
                return GetCreatedOnImpl();
            }
            set {
                // The audit columns CreatedOn, CreatedBy, ModifiedOn and ModifiedBy all have
                // public setters, and nothing in this class fills them automatically.
                if (! SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
            }
        }
        private DateTime GetCreatedOnImpl() {
            return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }
        private void SetCreatedOnImpl(DateTime value) {
            SetColumnValue(CreatedOnColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CreatedByColumn {
            get { return TypedTable.CreatedByColumn; }
        }

        [DBDataType(typeof(String)), MaxTextLength(85)]
        public virtual string CreatedBy {
            get {
                string createdBy;
                if (GetInterceptor<string>("CreatedBy",
                        GetCreatedByImpl, out createdBy)) return createdBy;
                return GetCreatedByImpl();
            }
            set {
                if (! SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
            }
        }
        private string GetCreatedByImpl() {
            return (String) GetColumnValue(CreatedByColumn, typeof(String), false);
        }
        private void SetCreatedByImpl(string value) {
            SetColumnValue(CreatedByColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual DateTime ModifiedOn {
            get {
                DateTime modifiedOn;
                if (GetInterceptor<DateTime>("ModifiedOn",
                        GetModifiedOnImpl, out modifiedOn)) return modifiedOn;
                return GetModifiedOnImpl();
            }
            set {
                if (! SetInterceptor<DateTime>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
            }
        }
        private DateTime GetModifiedOnImpl() {
            return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
        }
        private void SetModifiedOnImpl(DateTime value) {
            SetColumnValue(ModifiedOnColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedByColumn {
            get { return TypedTable.ModifiedByColumn; }
        }

        [DBDataType(typeof(String)), MaxTextLength(85)]
        public virtual string ModifiedBy {
            get {
                string modifiedBy;
                if (GetInterceptor<string>("ModifiedBy",
                        GetModifiedByImpl, out modifiedBy)) return modifiedBy;
                return GetModifiedByImpl();
            }
            set {
                if (! SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value);
            }
        }
        private string GetModifiedByImpl() {
            return (String) GetColumnValue(ModifiedByColumn, typeof(String), false);
        }
        private void SetModifiedByImpl(string value) {
            SetColumnValue(ModifiedByColumn, value);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        [DBDataType(typeof(Int32))]
        public virtual int RowVersion {
            get {
                int rowVersion;
                if (GetInterceptor<int>("RowVersion",
                        GetRowVersionImpl, out rowVersion)) return rowVersion;
                return GetRowVersionImpl();
            }
            set {
                if (! SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
            }
        }
        private int GetRowVersionImpl() {
            return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }
        private void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
        }


        #region EntityColumn Members

        /// <summary>
        /// Each field passes typeof(ExportAirRole), the concrete entity type, not this abstract
        /// class. The first boolean is true exactly for the four columns whose getters pass true to
        /// GetColumnValue (RoleTypeID, PrintClientName, Description, RoleSettings), and the second
        /// is true only here, for the column without a setter.
        /// </summary>
        public static readonly EntityColumn ExportAirRoleIDEntityColumn = new EntityColumn(typeof(ExportAirRole), "ExportAirRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Marked with the first flag set to true, matching the Guid? type of the RoleTypeID
        /// property and the true argument in GetRoleTypeIDImpl.
        /// </summary>
        public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ExportAirRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ExportAirRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ExportAirRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ExportAirRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ExportAirRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Same shape as Description and PrintClientName: typed as String, first flag true, and
        /// read through GetColumnValue with true.
        /// </summary>
        public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ExportAirRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ExportAirRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ExportAirRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ExportAirRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ExportAirRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Every EntityColumn here uses DataSourceAccessType.ReadWrite, including the key column,
        /// even though the ExportAirRoleID property has no setter.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportAirRole), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion

        #endregion
    }
}
