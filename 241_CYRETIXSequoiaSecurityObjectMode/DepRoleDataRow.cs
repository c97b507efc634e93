using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
	/// <summary>
	/// The business object definition for DepRole entities and data rows. Enables strongly-typed addressing of columns 
	/// and relations defined on the type. This class is serializable.
	/// </summary>
	/// <seealso cref="RoleBase"/>
	/// <seealso cref="IRdbEntity"/>
	/// <seealso cref="DepRole"/>
	/// <seealso cref="DepRoleDataTable"/>
	[Serializable()]
	public abstract class DepRoleDataRow : RoleBase, IRdbEntity {

		/// <summary>
		/// Initializes a new instance of the <see cref="DepRoleDataRow">DepRoleDataRow</see> class with the given
		/// DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		protected DepRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Gets the strongly-typed DataTable for this row - see DataRow.Table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public DepRoleDataTable TypedTable {
			get { return (DepRoleDataTable)Table; }
		}

		/// <summary>
		/// The <see cref="DepRoleDataTable">Type</see> of DataTable used to hold entities of the DepRole type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() { return typeof(DepRoleDataTable); }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get { return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'DP')))"; }
		}

		/// <summary>
		/// Indicates whether to force Distinct option when crafting a SQL DML Select Clause that would return this entity. See remarks.
		/// </summary>
		/// <remarks>You must set this property during compile-time which generally implies a change to the 'partial' class, by
		/// subclassing the entity or manually modifying the code file.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct { 
			get { return false; }
		}

		#region Column Properties

		#region Unmapped Columns

		/// <summary>
		/// Provides typed access to the DataColumn entity property named RoleID of type Guid as defined by the Column RoleID.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> RoleID is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RoleIDColumn {
			get { return TypedTable.RoleIDColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named RoleID of type Guid as defined by the Column RoleID.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID {
			get {
				Guid interceptResult;
				if (GetInterceptor("RoleID", () => GetRoleIDImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRoleIDImpl();
			}
		}
		private Guid GetRoleIDImpl() {
			return (Guid) GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named RoleTypeID of type Nullable&lt;Guid&gt; as defined by the Column RoleTypeID.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> RoleTypeID is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		protected internal virtual DataColumn RoleTypeIDColumn {
			get { return TypedTable.RoleTypeIDColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named RoleTypeID of type Nullable&lt;Guid&gt; as defined by the Column RoleTypeID.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[DBDataType(typeof(System.Guid))]
		protected internal virtual System.Nullable<System.Guid> RoleTypeID {
			get {
				Nullable<System.Guid> interceptResult;
				if (GetInterceptor("RoleTypeID", () => GetRoleTypeIDImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRoleTypeIDImpl();
			} set {
				if (!SetInterceptor("RoleTypeID", value, () => SetRoleTypeIDImpl(value))) {
					SetRoleTypeIDImpl(value);
				}
			}
		}
		private Nullable<System.Guid> GetRoleTypeIDImpl() {
			return (Nullable<System.Guid>) GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true);
		}
		private void SetRoleTypeIDImpl(Nullable<System.Guid> value) {
			SetColumnValue(RoleTypeIDColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named OrganisationID of type Guid as defined by the Column OrganisationID.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> OrganisationID is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OrganisationIDColumn {
			get { return TypedTable.OrganisationIDColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named OrganisationID of type Guid as defined by the Column OrganisationID.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type Guid</value> 
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid OrganisationID {
			get {
				Guid interceptResult;
				if (GetInterceptor("OrganisationID", () => GetOrganisationIDImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetOrganisationIDImpl();
			} set {
				if (!SetInterceptor("OrganisationID", value, () => SetOrganisationIDImpl(value))) {
					SetOrganisationIDImpl(value);
				}
			}
		}
		private Guid GetOrganisationIDImpl() {
			return (Guid) GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false);
		}
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named PrintClientName of type string as defined by the Column PrintClientName.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> PrintClientName is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PrintClientNameColumn {
			get { return TypedTable.PrintClientNameColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named PrintClientName of type string as defined by the Column PrintClientName.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[MaxTextLength(50)]
		[DBDataType(typeof(System.String))]
		public virtual string PrintClientName {
			get {
				string interceptResult;
				if (GetInterceptor("PrintClientName", () => GetPrintClientNameImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetPrintClientNameImpl();
			} set {
				if (!SetInterceptor("PrintClientName", value, () => SetPrintClientNameImpl(value))) {
					SetPrintClientNameImpl(value);
				}
			}
		}
		private string GetPrintClientNameImpl() {
			return (string) GetColumnValue(PrintClientNameColumn, typeof(System.String), true);
		}
		private void SetPrintClientNameImpl(string value) {
			SetColumnValue(PrintClientNameColumn, value);
		}

        /// <summary>
        /// Provides typed access to the DataColumn entity property named Description of type string as defined by the Column Description.
        /// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
        /// <remarks> Description is an unmapped column.</remarks> 
        /// </summary>
        /// <seealso cref="DepRole"/>
        /// <seealso cref="DepRoleDataTable"/>
        /// <value>Type string</value> 
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }
        }
        /// <summary>
        /// Provides access to the entity property named Description of type string as defined by the Column Description.
        /// </summary>
        /// <seealso cref="DepRole"/>
        /// <seealso cref="DepRoleDataTable"/>
        /// <value>Type string</value> 
        [MaxTextLength(300)]
        [DBDataType(typeof(System.String))]
        public virtual string Description {
            get {
                string interceptResult;
                if (GetInterceptor("Description", () => GetDescriptionImpl(), out interceptResult)) {
                    return interceptResult;
                }
                return GetDescriptionImpl();
            }
            set {
                if (!SetInterceptor("Description", value, () => SetDescriptionImpl(value))) {
                    SetDescriptionImpl(value);
                }
            }
        }
        private string GetDescriptionImpl() {
            return (string) GetColumnValue(DescriptionColumn, typeof(System.String), true);
        }
        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }

		/// <summary>
		/// Provides typed access to the DataColumn entity property named RoleSettings of type string as defined by the Column RoleSettings.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> RoleSettings is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RoleSettingsColumn {
			get { return TypedTable.RoleSettingsColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named RoleSettings of type string as defined by the Column RoleSettings.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(System.String))]
		public virtual string RoleSettings {
			get {
				string interceptResult;
				if (GetInterceptor("RoleSettings", () => GetRoleSettingsImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRoleSettingsImpl();
			} set {
				if (!SetInterceptor("RoleSettings", value, () => SetRoleSettingsImpl(value))) {
					SetRoleSettingsImpl(value);
				}
			}
		}
		private string GetRoleSettingsImpl() {
			return (string) GetColumnValue(RoleSettingsColumn, typeof(System.String), true);
		}
		private void SetRoleSettingsImpl(string value) {
			SetColumnValue(RoleSettingsColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named CreatedOn of type DateTime as defined by the Column CreatedOn.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> CreatedOn is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type DateTime</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named CreatedOn of type DateTime as defined by the Column CreatedOn.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type DateTime</value> 
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime CreatedOn {
			get {
				DateTime interceptResult;
				if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetCreatedOnImpl();
			} set {
				if (!SetInterceptor("CreatedOn", value, () => SetCreatedOnImpl(value))) {
					SetCreatedOnImpl(value);
				}
			}
		}
		private DateTime GetCreatedOnImpl() {
			return (DateTime) GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named CreatedBy of type string as defined by the Column CreatedBy.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> CreatedBy is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named CreatedBy of type string as defined by the Column CreatedBy.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[MaxTextLength(85)]
		[DBDataType(typeof(System.String))]
		public virtual string CreatedBy {
			get {
				string interceptResult;
				if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetCreatedByImpl();
			} set {
				if (!SetInterceptor("CreatedBy", value, () => SetCreatedByImpl(value))) {
					SetCreatedByImpl(value);
				}
			}
		}
		private string GetCreatedByImpl() {
			return (string) GetColumnValue(CreatedByColumn, typeof(System.String), false);
		}
		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named ModifiedOn of type DateTime as defined by the Column ModifiedOn.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> ModifiedOn is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type DateTime</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named ModifiedOn of type DateTime as defined by the Column ModifiedOn.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type DateTime</value> 
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime ModifiedOn {
			get {
				DateTime interceptResult;
				if (GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetModifiedOnImpl();
			} set {
				if (!SetInterceptor("ModifiedOn", value, () => SetModifiedOnImpl(value))) {
					SetModifiedOnImpl(value);
				}
			}
		}
		private DateTime GetModifiedOnImpl() {
			return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}
		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named ModifiedBy of type string as defined by the Column ModifiedBy.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> ModifiedBy is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named ModifiedBy of type string as defined by the Column ModifiedBy.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type string</value> 
		[MaxTextLength(85)]
		[DBDataType(typeof(System.String))]
		public virtual string ModifiedBy {
			get {
				string interceptResult;
				if (GetInterceptor("ModifiedBy", () => GetModifiedByImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetModifiedByImpl();
			} set {
				if (!SetInterceptor("ModifiedBy", value, () => SetModifiedByImpl(value))) {
					SetModifiedByImpl(value);
				}
			}
		}
		private string GetModifiedByImpl() {
			return (string) GetColumnValue(ModifiedByColumn, typeof(System.String), false);
		}
		private void SetModifiedByImpl(string value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		/// <summary>
		/// Provides typed access to the DataColumn entity property named RowVersion of type int as defined by the Column RowVersion.
		/// Column must be added to the DataTable.Colns collection in order for this property to be accesible.
		/// <remarks> RowVersion is an unmapped column.</remarks> 
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type int</value> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
		/// <summary>
		/// Provides access to the entity property named RowVersion of type int as defined by the Column RowVersion.
		/// </summary>
		/// <seealso cref="DepRole"/>
		/// <seealso cref="DepRoleDataTable"/>
		/// <value>Type int</value> 
		[DBDataType(typeof(System.Int32))]
		public virtual int RowVersion {
			get {
				int interceptResult;
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRowVersionImpl();
			} set {
				if (!SetInterceptor("RowVersion", value, () => SetRowVersionImpl(value))) {
					SetRowVersionImpl(value);
				}
			}
		}
		private int GetRowVersionImpl() {
			return (int) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}
		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion

		#endregion

		#region Relation Properties

		/// <summary>
		/// Provides access to the relation named DepRole_AccessRights
		/// </summary>
		/// <seealso cref="AccessRights">Type AccessRights</seealso>
		[RelationProperty("DepRole_AccessRights", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> AccessRightses {
			get {
				ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> interceptResult;
				if (GetInterceptor("AccessRightses", () => GetAccessRightsesImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetAccessRightsesImpl();
			}
		}
		private ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.AccessRights> GetAccessRightsesImpl() {
			return GetManagedChildren<CYRETIX.Sequoia.SecurityObjectModel.AccessRights>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.DepRole_AccessRights);
		}

		/// <summary>
		/// Provides access to the relation named DepRole_DepRoleSetting
		/// </summary>
		/// <seealso cref="DepRoleSetting">Type DepRoleSetting</seealso>
		[RelationProperty("DepRole_DepRoleSetting", QueryDirection.ChildQuery)]
		public virtual DepRoleSetting Settings {
			get {
				DepRoleSetting interceptResult;
				if (GetInterceptor("Settings", () => GetSettingsImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetSettingsImpl();
			}
			set {
				if (!SetInterceptor("Settings", value, () => SetSettingsImpl(value))) {
					SetSettingsImpl(value);
				}
			}
		}
		private CYRETIX.Sequoia.SecurityObjectModel.DepRoleSetting GetSettingsImpl() {
			return GetChild<CYRETIX.Sequoia.SecurityObjectModel.DepRoleSetting>(EntityRelations.DepRole_DepRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetSettingsImpl(CYRETIX.Sequoia.SecurityObjectModel.DepRoleSetting value) {
			if (value != null) {
				value[value.RoleIDColumn] = RoleID;
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
		}

		/// <summary>
		/// Provides access to the relation named DepRole_RoleMembership
		/// </summary>
		/// <seealso cref="RoleMembership">Type RoleMembership</seealso>
		[RelationProperty("DepRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> RoleMemberships {
			get {
				ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> interceptResult;
				if (GetInterceptor("RoleMemberships", () => GetRoleMembershipsImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRoleMembershipsImpl();
			}
		}
		private ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.RoleMembership> GetRoleMembershipsImpl() {
			return GetManagedChildren<CYRETIX.Sequoia.SecurityObjectModel.RoleMembership>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.DepRole_RoleMembership);
		}

		/// <summary>
		/// Provides access to the relation named Organisation_DepRole
		/// </summary>
		/// <value>Type Organisation</value>
		[RelationProperty("Organisation_DepRole",QueryDirection.ParentQuery)]
		public virtual CYRETIX.Sequoia.SecurityObjectModel.Organisation Organisation {
			get {
				Organisation interceptResult;
				if (GetInterceptor("Organisation", () => GetOrganisationImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetOrganisationImpl();
			}
			set {
				if (!SetInterceptor("Organisation", value, () => SetOrganisationImpl(value))) {
					SetOrganisationImpl(value);
				}
			}
		}
		private CYRETIX.Sequoia.SecurityObjectModel.Organisation GetOrganisationImpl() {
			return GetParent<CYRETIX.Sequoia.SecurityObjectModel.Organisation>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.Organisation_DepRole, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetOrganisationImpl(CYRETIX.Sequoia.SecurityObjectModel.Organisation value) {
			if (value == null) {
				SetNull(OrganisationIDColumn);
			} else {
				SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
		}

		/// <summary>
		/// Provides access to the relation named RoleType_DepRole
		/// </summary>
		/// <value>Type RoleType</value>
		[RelationProperty("RoleType_DepRole",QueryDirection.ParentQuery)]
		public virtual CYRETIX.Sequoia.SecurityObjectModel.RoleType RoleType {
			get {
				RoleType interceptResult;
				if (GetInterceptor("RoleType", () => GetRoleTypeImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetRoleTypeImpl();
			}
			set {
				if (!SetInterceptor("RoleType", value, () => SetRoleTypeImpl(value))) {
					SetRoleTypeImpl(value);
				}
			}
		}
		private CYRETIX.Sequoia.SecurityObjectModel.RoleType GetRoleTypeImpl() {
			return GetParent<CYRETIX.Sequoia.SecurityObjectModel.RoleType>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.RoleType_DepRole, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetRoleTypeImpl(CYRETIX.Sequoia.SecurityObjectModel.RoleType value) {
			if (value == null) {
				SetNull(RoleTypeIDColumn);
			} else {
				SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
		}

		/// <summary>
		/// Provides access to the relation named DepRole_DepRoleBadge
		/// </summary>
		/// <seealso cref="DepRoleBadge">Type DepRoleBadge</seealso>
		[RelationProperty("DepRole_DepRoleBadge", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.DepRoleBadge> DepRoleBadges {
			get {
				ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.DepRoleBadge> interceptResult;
				if (GetInterceptor("DepRoleBadges", () => GetDepRoleBadgesImpl(),out interceptResult)) {
					return interceptResult;
				}
				return GetDepRoleBadgesImpl();
			}
		}
		private ReadOnlyEntityList<CYRETIX.Sequoia.SecurityObjectModel.DepRoleBadge> GetDepRoleBadgesImpl() {
			return GetManagedChildren<CYRETIX.Sequoia.SecurityObjectModel.DepRoleBadge>(CYRETIX.Sequoia.SecurityObjectModel.EntityRelations.DepRole_DepRoleBadge);
		}
		#endregion

		#region DataColumn Static EntityColumns

		/// <summary>
		/// EntityColumn for the RoleID property,
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the RoleTypeID property,
		/// </summary>
		public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RoleTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the OrganisationID property,
		/// </summary>
		public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the RoleName property,
		/// </summary>
		public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RoleName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the PrintClientName property,
		/// </summary>
		public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "PrintClientName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the Description property,
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the RoleSettings property,
		/// </summary>
		public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RoleSettings", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the CreatedOn property,
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the CreatedBy property,
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the ModifiedOn property,
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the ModifiedBy property,
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn for the RowVersion property,
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DepRole), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
