using System;
using FensaFen.Persistence;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using System.Data.Common;
using System.Security.Permissions;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CrmRoleDataRow
	
	/// <summary>
	/// Contains CrmRole data for a single CrmRole.
	/// </summary>
	/// <remarks>
	/// The <c>CrmRoleDataRow</c> class is generated to support the following 
	/// <see cref='FensaFen.Persistence.Entity'>entity</see>:
	/// <list type="bullet">
	/// 	<item><term>CrmRole</term></item>
	/// </list>
	/// <para>
	/// The following <see cref="FensaFen.Persistence.TableMapping"/>s reference the type:
	/// </para>
	/// 	<list type="bullet">
	/// 		<item><term>default</term></item>
	/// </list>
	/// </remarks>
	[Serializable]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public abstract class CrmRoleDataRow : RoleBase, IRdbEntity {
	
		/// <summary>
		/// Initializes a new instance of the <c>CrmRoleDataRow</c> class.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId="System.Activator.CreateInstance(System.Type,System.Reflection.BindingFlags,System.Reflection.Binder,System.Object[],System.Globalization.CultureInfo)")]
		protected CrmRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		#region Relation properties

		/// <summary>
		/// Gets the typed table.	</summary>
		/// <remarks>
		/// Use the property to access method and/or properties that are not available via the <c>CrmRole</c>.
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CrmRoleDataTable TypedTable {
			get {
				return (CrmRoleDataTable) Table;
			}
		}

		/// <summary>
		/// Gets the type of the associated <see cref="DataTable"/>.	</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(CrmRoleDataTable);
		}

		/// <summary>
		/// Gets the statement specifying what rows to include in a Query by agregating this <c>DataRow</c>s associated <c>TableMappings</c> SqlWhereClauses.
		/// </summary>
		/// <value>Empty string if no SqlWhereClauses are configured for this Entity.</value>
		/// <remarks>
		/// Typically overridden in Part classes to perform advanced Query filtering.
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'CM')))";
			}
		}

		/// <summary>
		/// Gets whether the query should use a 'SELECT DISTINCT' query.
		/// </summary>
		/// <remarks>
		/// Used to force sql negotiation when working with inheritance hierarchies.
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		/// <summary>
		/// 	Gets the <c>AccessRights</c> property.
		/// </summary>
		/// <value>The <c>AccessRights</c></value>
		/// <remarks>
		/// <para>
		/// <i>This property supports the enforcement of relationships between business objects.</i>
		/// </para>
		/// <para>
		/// Relation:
		/// </para>
		/// <list type="bullet">
		/// 	<item><term>CrmRole_AccessRight</term></item>
		/// </list>
		/// </remarks>
		[RelationProperty("CrmRole_AccessRight", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRight> AccessRights {
			get {
				ReadOnlyEntityList<AccessRight> cached;
				if (this.GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", GetAccessRightsImpl, out cached)) return cached;
				return GetAccessRightsImpl();
			}
		}
		
		private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
			return GetManagedChildren<AccessRight>(EntityRelations.CrmRole_AccessRight);
		}

		/// <summary>
		/// 	Gets the <c>Settings</c> property.
		/// </summary>
		/// <value>The <c>Settings</c></value>
		/// <remarks>
		/// <para>
		/// <i>This property supports the enforcement of relationships between business objects.</i>
		/// </para>
		/// <para>
		/// Relation:
		/// </para>
		/// <list type="bullet">
		/// 	<item><term>CrmRole_CrmRoleSetting</term></item>
		/// </list>
		/// </remarks>
		[RelationProperty("CrmRole_CrmRoleSetting", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CrmRoleSetting> Settings {
			get {
				ReadOnlyEntityList<CrmRoleSetting> cached;
				if (this.GetInterceptor<ReadOnlyEntityList<CrmRoleSetting>>("Settings", GetSettingsImpl, out cached)) return cached;
				return GetSettingsImpl();
			}
		}
		
		private ReadOnlyEntityList<CrmRoleSetting> GetSettingsImpl() {
			return GetManagedChildren<CrmRoleSetting>(EntityRelations.CrmRole_CrmRoleSetting);
		}

		/// <summary>
		/// 	Gets the <c>RoleMemberships</c> property.
		/// </summary>
		/// <value>The <c>RoleMemberships</c></value>
		/// <remarks>
		/// <para>
		/// <i>This property supports the enforcement of relationships between business objects.</i>
		/// </para>
		/// <para>
		/// Relation:
		/// </para>
		/// <list type="bullet">
		/// 	<item><term>CrmRole_RoleMembership</term></item>
		/// </list>
		/// </remarks>
		[RelationProperty("CrmRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
			get {
				ReadOnlyEntityList<RoleMembership> cached;
				if (this.GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", GetRoleMembershipsImpl, out cached)) return cached;
				return GetRoleMembershipsImpl();
			}
		}
		
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
			return GetManagedChildren<RoleMembership>(EntityRelations.CrmRole_RoleMembership);
		}

		/// <summary>
		/// 	Gets or sets the <c>RoleType</c> property.
		/// </summary>
		/// <value>The <c>RoleType</c></value>
		/// <remarks>
		/// <para>
		/// <i>This property supports the enforcement of relationships between business objects.</i>
		/// </para>
		/// <para>
		/// Relation:
		/// </para>
		/// <list type="bullet">
		/// 	<item><term>RoleType_CrmRole</term></item>
		/// </list>
		/// </remarks>
		[RelationProperty("RoleType_CrmRole", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType {
			get {
				RoleType cached;
				if (this.GetInterceptor<RoleType>("RoleType", GetRoleTypeImpl, out cached)) return cached;
				return GetRoleTypeImpl();
			}
			set {
				if (!this.SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl)) SetRoleTypeImpl(value);
			}
		}
		
		private RoleType GetRoleTypeImpl() {
			return (RoleType) GetParent<RoleType>(EntityRelations.RoleType_CrmRole, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetRoleTypeImpl(RoleType value) {
			if (value == null) SetNull(RoleTypeIDColumn);
			else {
	  			SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			}

			// Raise the PropertyChanged event for the RoleType property
			OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
		}

		#endregion

	#region CrmRoleID

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>CrmRoleID</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CrmRoleIDColumn {
			get {
				return TypedTable.CrmRoleIDColumn;
			}
		}
	
		/// <summary>
		/// Gets the value for a <c>CrmRoleID</c> row.
		/// </summary>
		/// <value>
		/// The <c>Guid</c> object containing <c>CrmRoleID</c> value of this row.
		/// </value>
		[DBDataType(typeof(Guid))]
		public virtual Guid CrmRoleID {
			get {
				Guid cached;
				if (this.GetInterceptor<Guid>("CrmRoleID", GetCrmRoleIDImpl, out cached)) return cached;
				return GetCrmRoleIDImpl();
			}
		}
		
		private Guid GetCrmRoleIDImpl() {
			return (Guid) GetColumnValue(CrmRoleIDColumn, typeof(Guid), false);
		}
	#endregion
	
	#region RoleTypeID

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RoleTypeID</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeIDColumn {
			get {
				return TypedTable.RoleTypeIDColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>RoleTypeID</c> row.
		/// </summary>
		/// <value>
		/// The <c>Guid</c> object containing <c>RoleTypeID</c> value of this row.
		/// </value>
		[DBDataType(typeof(Guid))]
		public virtual Guid? RoleTypeID {
			get {
				Guid? cached;
				if (this.GetInterceptor<Guid?>("RoleTypeID", GetRoleTypeIDImpl, out cached)) return cached;
				return GetRoleTypeIDImpl();
			}
			set {
				if (!this.SetInterceptor<Guid?>("RoleTypeID", value, SetRoleTypeIDImpl)) SetRoleTypeIDImpl(value);
			}
		}
		
		private Guid? GetRoleTypeIDImpl() {
			return (Guid?) GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true);
		}
		
		private void SetRoleTypeIDImpl(Guid? value) {
			SetColumnValue(RoleTypeIDColumn, value);
		}
	#endregion
	
	#region OrganisationID

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>OrganisationID</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OrganisationIDColumn {
			get {
				return TypedTable.OrganisationIDColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>OrganisationID</c> row.
		/// </summary>
		/// <value>
		/// The <c>Guid</c> object containing <c>OrganisationID</c> value of this row.
		/// </value>
		[DBDataType(typeof(Guid))]
		public virtual Guid OrganisationID {
			get {
				Guid cached;
				if (this.GetInterceptor<Guid>("OrganisationID", GetOrganisationIDImpl, out cached)) return cached;
				return GetOrganisationIDImpl();
			}
			set {
				if (!this.SetInterceptor<Guid>("OrganisationID", value, SetOrganisationIDImpl)) SetOrganisationIDImpl(value);
			}
		}
		
		private Guid GetOrganisationIDImpl() {
			return (Guid) GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false);
		}
		
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}
	#endregion
	
	#region RoleName

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RoleName</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleNameColumn {
			get {
				return TypedTable.RoleNameColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>RoleName</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>RoleName</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string RoleName {
			get {
				string cached;
				if (this.GetInterceptor<string>("RoleName", GetRoleNameImpl, out cached)) return cached;
				return GetRoleNameImpl();
			}
			set {
				if (!this.SetInterceptor<string>("RoleName", value, SetRoleNameImpl)) SetRoleNameImpl(value);
			}
		}
		
		private string GetRoleNameImpl() {
			return (string) GetColumnValue(RoleNameColumn, typeof(System.String), false);
		}
		
		private void SetRoleNameImpl(string value) {
			SetColumnValue(RoleNameColumn, value);
		}
	#endregion
	
	#region PrintClientName

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>PrintClientName</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintClientNameColumn {
			get {
				return TypedTable.PrintClientNameColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>PrintClientName</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>PrintClientName</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string PrintClientName {
			get {
				string cached;
				if (this.GetInterceptor<string>("PrintClientName", GetPrintClientNameImpl, out cached)) return cached;
				return GetPrintClientNameImpl();
			}
			set {
				if (!this.SetInterceptor<string>("PrintClientName", value, SetPrintClientNameImpl)) SetPrintClientNameImpl(value);
			}
		}
		
		private string GetPrintClientNameImpl() {
			return (string) GetColumnValue(PrintClientNameColumn, typeof(System.String), true);
		}
		
		private void SetPrintClientNameImpl(string value) {
			SetColumnValue(PrintClientNameColumn, value);
		}
	#endregion
	
	#region Description

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>Description</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>Description</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>Description</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(300)]
		public virtual string Description {
			get {
				string cached;
				if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out cached)) return cached;
				return GetDescriptionImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
			}
		}
		
		private string GetDescriptionImpl() {
			return (string) GetColumnValue(DescriptionColumn, typeof(System.String), true);
		}
		
		private void SetDescriptionImpl(string value) {
			SetColumnValue(DescriptionColumn, value);
		}
	#endregion
	
	#region RoleSettings

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RoleSettings</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleSettingsColumn {
			get {
				return TypedTable.RoleSettingsColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>RoleSettings</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>RoleSettings</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(1073741823)]
		public virtual string RoleSettings {
			get {
				string cached;
				if (this.GetInterceptor<string>("RoleSettings", GetRoleSettingsImpl, out cached)) return cached;
				return GetRoleSettingsImpl();
			}
			set {
				if (!this.SetInterceptor<string>("RoleSettings", value, SetRoleSettingsImpl)) SetRoleSettingsImpl(value);
			}
		}
		
		private string GetRoleSettingsImpl() {
			return (string) GetColumnValue(RoleSettingsColumn, typeof(System.String), true);
		}
		
		private void SetRoleSettingsImpl(string value) {
			SetColumnValue(RoleSettingsColumn, value);
		}
	#endregion
	
	#region CreatedOn

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>CreatedOn</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>CreatedOn</c> row.
		/// </summary>
		/// <value>
		/// The <c>DateTime</c> object containing <c>CreatedOn</c> value of this row.
		/// </value>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime cached;
				if (this.GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out cached)) return cached;
				return GetCreatedOnImpl();
			}
			set {
				if (!this.SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
			}
		}
		
		private DateTime GetCreatedOnImpl() {
			return (DateTime) GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}
		
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
	#endregion
	
	#region CreatedBy

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>CreatedBy</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>CreatedBy</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>CreatedBy</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(85)]
		public virtual string CreatedBy {
			get {
				string cached;
				if (this.GetInterceptor<string>("CreatedBy", GetCreatedByImpl, out cached)) return cached;
				return GetCreatedByImpl();
			}
			set {
				if (!this.SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
			}
		}
		
		private string GetCreatedByImpl() {
			return (string) GetColumnValue(CreatedByColumn, typeof(System.String), false);
		}
		
		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}
	#endregion
	
	#region ModifiedOn

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>ModifiedOn</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>ModifiedOn</c> row.
		/// </summary>
		/// <value>
		/// The <c>DateTime</c> object containing <c>ModifiedOn</c> value of this row.
		/// </value>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn {
			get {
				DateTime cached;
				if (this.GetInterceptor<DateTime>("ModifiedOn", GetModifiedOnImpl, out cached)) return cached;
				return GetModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor<DateTime>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
			}
		}
		
		private DateTime GetModifiedOnImpl() {
			return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}
		
		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
	#endregion
	
	#region ModifiedBy

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>ModifiedBy</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>ModifiedBy</c> row.
		/// </summary>
		/// <value>
		/// The <c>string</c> object containing <c>ModifiedBy</c> value of this row.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(85)]
		public virtual string ModifiedBy {
			get {
				string cached;
				if (this.GetInterceptor<string>("ModifiedBy", GetModifiedByImpl, out cached)) return cached;
				return GetModifiedByImpl();
			}
			set {
				if (!this.SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value);
			}
		}
		
		private string GetModifiedByImpl() {
			return (string) GetColumnValue(ModifiedByColumn, typeof(System.String), false);
		}
		
		private void SetModifiedByImpl(string value) {
			SetColumnValue(ModifiedByColumn, value);
		}
	#endregion
	
	#region RowVersion

		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RowVersion</c> column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
	
		/// <summary>
		/// Gets or sets the value for a <c>RowVersion</c> row.
		/// </summary>
		/// <value>
		/// The <c>Int32</c> object containing <c>RowVersion</c> value of this row.
		/// </value>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get {
				Int32 cached;
				if (this.GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out cached)) return cached;
				return GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}
		
		private Int32 GetRowVersionImpl() {
			return (Int32) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}
		
		private void SetRowVersionImpl(Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}
	#endregion

	public static readonly EntityColumn CrmRoleIDEntityColumn = new EntityColumn(typeof(CrmRole), "CrmRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(CrmRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(CrmRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(CrmRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(CrmRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CrmRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(CrmRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CrmRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CrmRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CrmRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CrmRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CrmRole), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
}
	#endregion CrmRoleDataRow
}
