using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region ExportOceanRoleDataRow

	/// <summary>
	/// ExportOceanRole business object base type.
	/// </summary>
	[Serializable]
	public abstract class ExportOceanRoleDataRow : RoleBase, IRdbEntity {
		protected ExportOceanRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Typesafe version of <see cref='System.Data.DataRow.Table' />
		/// </summary>
		/// <value>The table to which the DataRow belongs</value>
		/// <seealso cref="System.Data.DataRow.Table" />
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public ExportOceanRoleDataTable TypedTable {
			get {
				return (ExportOceanRoleDataTable)Table;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
		    return typeof(ExportOceanRoleDataTable);
	    }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual string SqlWhereClause
		{
			get
			{
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'EO')))";
			}
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		#region Relation Properties
	    [RelationProperty("ExportOceanRole_AccessRight", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRight> AccessRights {
			get {
				ReadOnlyEntityList<AccessRight> interceptorValue;
				if (GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", () => GetAccessRightsImpl(), out interceptorValue)) return interceptorValue;
				return GetAccessRightsImpl();
			}
		}
		private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
			return this.GetManagedChildren<AccessRight>(EntityRelations.ExportOceanRole_AccessRight);
		}
	    [RelationProperty("ExportOceanRole_ExportOceanRoleSetting", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ExportOceanRoleSetting> Settings {
			get {
				ReadOnlyEntityList<ExportOceanRoleSetting> interceptorValue;
				if (GetInterceptor<ReadOnlyEntityList<ExportOceanRoleSetting>>("Settings", () => GetSettingsImpl(), out interceptorValue)) return interceptorValue;
				return GetSettingsImpl();
			}
		}
		private ReadOnlyEntityList<ExportOceanRoleSetting> GetSettingsImpl() {
			return this.GetManagedChildren<ExportOceanRoleSetting>(EntityRelations.ExportOceanRole_ExportOceanRoleSetting);
		}
	    [RelationProperty("ExportOceanRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
			get {
				ReadOnlyEntityList<RoleMembership> interceptorValue;
				if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", () => GetRoleMembershipsImpl(), out interceptorValue)) return interceptorValue;
				return GetRoleMembershipsImpl();
			}
		}
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
			return this.GetManagedChildren<RoleMembership>(EntityRelations.ExportOceanRole_RoleMembership);
		}
	    [RelationProperty("RoleType_ExportOceanRole", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType {
			get {
				RoleType interceptorValue;
				if (GetInterceptor<RoleType>("RoleType", () => GetRoleTypeImpl(), out interceptorValue)) return interceptorValue;
				return GetRoleTypeImpl();
			}
            set {
                if (!SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl))
                    SetRoleTypeImpl(value);
            }
		}
		private RoleType GetRoleTypeImpl() {
			return GetParent<RoleType>(EntityRelations.RoleType_ExportOceanRole, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetRoleTypeImpl(RoleType value) {
            if (value == null) 
                SetNull(RoleTypeIDColumn);
            else 
                SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
		}
		#endregion

		#region Columns
		#region ExportOceanRoleID
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ExportOceanRoleIDColumn {
			get {
				return TypedTable.ExportOceanRoleIDColumn;
			}
		}
		/// <summary>
        /// Gets value of the underlying <see cref="DataColumn" /> for ExportOceanRoleID. Corresponds to the column "ExportOceanRoleID". 
	    /// </summary>	
		[DBDataType(typeof(Guid))]
		public virtual Guid ExportOceanRoleID {
			get {
				Guid interceptorValue;
				if (GetInterceptor<Guid>("ExportOceanRoleID", () => GetExportOceanRoleIDImpl(), out interceptorValue)) return interceptorValue;
				return GetExportOceanRoleIDImpl();
			}
		}
		private Guid GetExportOceanRoleIDImpl() {
			return (Guid)GetColumnValue(ExportOceanRoleIDColumn, typeof(Guid), false);
		}
		#endregion
		#region RoleTypeID
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RoleTypeIDColumn {
			get {
				return TypedTable.RoleTypeIDColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for RoleTypeID. Corresponds to the column "RoleTypeID". 
	    /// </summary>	
		[DBDataType(typeof(Guid))]
		public virtual Guid? RoleTypeID {
			get {
				Guid? interceptorValue;
				if (GetInterceptor<Guid?>("RoleTypeID", () => GetRoleTypeIDImpl(), out interceptorValue)) return interceptorValue;
				return GetRoleTypeIDImpl();
			}
            set {
                if (!SetInterceptor<Guid?>("RoleTypeID", value, SetRoleTypeIDImpl))
				    SetRoleTypeIDImpl(value);
			}
		}
		private Guid? GetRoleTypeIDImpl() {
			return (Guid?) GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
		}
		private void SetRoleTypeIDImpl(Guid? value) {
			SetColumnValue(RoleTypeIDColumn, value);
		}
		#endregion
		#region RoleName
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RoleNameColumn {
			get {
				return TypedTable.RoleNameColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for RoleName. Corresponds to the column "RoleName". 
	    /// </summary>	
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string RoleName {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("RoleName", () => GetRoleNameImpl(), out interceptorValue)) return interceptorValue;
				return GetRoleNameImpl();
			}
            set {
                if (!SetInterceptor<string>("RoleName", value, SetRoleNameImpl))
				    SetRoleNameImpl(value);
			}
		}
		private string GetRoleNameImpl() {
			return (string)GetColumnValue(RoleNameColumn, typeof(string), false);
		}
		private void SetRoleNameImpl(string value) {
			SetColumnValue(RoleNameColumn, value);
		}
		#endregion
		#region OrganisationID
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn OrganisationIDColumn {
			get {
				return TypedTable.OrganisationIDColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for OrganisationID. Corresponds to the column "OrganisationID". 
	    /// </summary>	
		[DBDataType(typeof(Guid))]
		public virtual Guid OrganisationID {
			get {
				Guid interceptorValue;
				if (GetInterceptor<Guid>("OrganisationID", () => GetOrganisationIDImpl(), out interceptorValue)) return interceptorValue;
				return GetOrganisationIDImpl();
			}
            set {
                if (!SetInterceptor<Guid>("OrganisationID", value, SetOrganisationIDImpl))
				    SetOrganisationIDImpl(value);
			}
		}
		private Guid GetOrganisationIDImpl() {
			return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
		}
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}
		#endregion
		#region PrintClientName
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn PrintClientNameColumn {
			get {
				return TypedTable.PrintClientNameColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for PrintClientName. Corresponds to the column "PrintClientName". 
	    /// </summary>	
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string PrintClientName {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("PrintClientName", () => GetPrintClientNameImpl(), out interceptorValue)) return interceptorValue;
				return GetPrintClientNameImpl();
			}
            set {
                if (!SetInterceptor<string>("PrintClientName", value, SetPrintClientNameImpl))
				    SetPrintClientNameImpl(value);
			}
		}
		private string GetPrintClientNameImpl() {
			return (string)GetColumnValue(PrintClientNameColumn, typeof(string), true);
		}
		private void SetPrintClientNameImpl(string value) {
			SetColumnValue(PrintClientNameColumn, value);
		}
		#endregion
		#region Description
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for Description. Corresponds to the column "Description". 
	    /// </summary>	
		[MaxTextLength(300)]
		[DBDataType(typeof(String))]
		public virtual string Description {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("Description", () => GetDescriptionImpl(), out interceptorValue)) return interceptorValue;
				return GetDescriptionImpl();
			}
            set {
                if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
				    SetDescriptionImpl(value);
			}
		}
		private string GetDescriptionImpl() {
			return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}
		private void SetDescriptionImpl(string value) {
			SetColumnValue(DescriptionColumn, value);
		}
		#endregion
		#region RoleSettings
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RoleSettingsColumn {
			get {
				return TypedTable.RoleSettingsColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for RoleSettings. Corresponds to the column "RoleSettings". 
	    /// </summary>	
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(String))]
		public virtual string RoleSettings {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("RoleSettings", () => GetRoleSettingsImpl(), out interceptorValue)) return interceptorValue;
				return GetRoleSettingsImpl();
			}
            set {
                if (!SetInterceptor<string>("RoleSettings", value, SetRoleSettingsImpl))
				    SetRoleSettingsImpl(value);
			}
		}
		private string GetRoleSettingsImpl() {
			return (string)GetColumnValue(RoleSettingsColumn, typeof(string), true);
		}
		private void SetRoleSettingsImpl(string value) {
			SetColumnValue(RoleSettingsColumn, value);
		}
		#endregion
		#region CreatedOn
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for CreatedOn. Corresponds to the column "CreatedOn". 
	    /// </summary>	
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime interceptorValue;
				if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out interceptorValue)) return interceptorValue;
				return GetCreatedOnImpl();
			}
            set {
                if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl))
				    SetCreatedOnImpl(value);
			}
		}
		private DateTime GetCreatedOnImpl() {
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		#endregion
		#region CreatedBy
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for CreatedBy. Corresponds to the column "CreatedBy". 
	    /// </summary>	
		[MaxTextLength(85)]
		[DBDataType(typeof(String))]
		public virtual string CreatedBy {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("CreatedBy", () => GetCreatedByImpl(), out interceptorValue)) return interceptorValue;
				return GetCreatedByImpl();
			}
            set {
                if (!SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl))
				    SetCreatedByImpl(value);
			}
		}
		private string GetCreatedByImpl() {
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}
		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}
		#endregion
		#region ModifiedOn
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for ModifiedOn. Corresponds to the column "ModifiedOn". 
	    /// </summary>	
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn {
			get {
				DateTime interceptorValue;
				if (GetInterceptor<DateTime>("ModifiedOn", () => GetModifiedOnImpl(), out interceptorValue)) return interceptorValue;
				return GetModifiedOnImpl();
			}
            set {
                if (!SetInterceptor<DateTime>("ModifiedOn", value, SetModifiedOnImpl))
				    SetModifiedOnImpl(value);
			}
		}
		private DateTime GetModifiedOnImpl() {
			return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
		}
		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion
		#region ModifiedBy
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for ModifiedBy. Corresponds to the column "ModifiedBy". 
	    /// </summary>	
		[MaxTextLength(85)]
		[DBDataType(typeof(String))]
		public virtual string ModifiedBy {
			get {
				string interceptorValue;
				if (GetInterceptor<string>("ModifiedBy", () => GetModifiedByImpl(), out interceptorValue)) return interceptorValue;
				return GetModifiedByImpl();
			}
            set {
                if (!SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl))
				    SetModifiedByImpl(value);
			}
		}
		private string GetModifiedByImpl() {
			return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
		}
		private void SetModifiedByImpl(string value) {
			SetColumnValue(ModifiedByColumn, value);
		}
		#endregion
		#region RowVersion
	    
		/// <summary>
		/// Returns the <see cref="DataColumn" /> object bound to this property.
		/// </summary>
		/// <value>The DataColumn bound to this property</value>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		/// <summary>
        /// Gets or sets value of the underlying <see cref="DataColumn" /> for RowVersion. Corresponds to the column "RowVersion". 
	    /// </summary>	
		[DBDataType(typeof(Int32))]
		public virtual int RowVersion {
			get {
				int interceptorValue;
				if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out interceptorValue)) return interceptorValue;
				return GetRowVersionImpl();
			}
            set {
                if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
				    SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl() {
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion
		#endregion

		#region EntityColumns
		#region ExportOceanRoleIDEntityColumn
		/// <summary>
        /// EntityColumn for ExportOceanRoleID column. Corresponds to the column "ExportOceanRoleID".
		/// </summary>
		public static readonly EntityColumn ExportOceanRoleIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "ExportOceanRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region RoleTypeIDEntityColumn
		/// <summary>
        /// EntityColumn for RoleTypeID column. Corresponds to the column "RoleTypeID".
		/// </summary>
		public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region RoleNameEntityColumn
		/// <summary>
        /// EntityColumn for RoleName column. Corresponds to the column "RoleName".
		/// </summary>
		public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region OrganisationIDEntityColumn
		/// <summary>
        /// EntityColumn for OrganisationID column. Corresponds to the column "OrganisationID".
		/// </summary>
		public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ExportOceanRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region PrintClientNameEntityColumn
		/// <summary>
        /// EntityColumn for PrintClientName column. Corresponds to the column "PrintClientName".
		/// </summary>
		public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ExportOceanRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region DescriptionEntityColumn
		/// <summary>
        /// EntityColumn for Description column. Corresponds to the column "Description".
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ExportOceanRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region RoleSettingsEntityColumn
		/// <summary>
        /// EntityColumn for RoleSettings column. Corresponds to the column "RoleSettings".
		/// </summary>
		public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region CreatedOnEntityColumn
		/// <summary>
        /// EntityColumn for CreatedOn column. Corresponds to the column "CreatedOn".
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ExportOceanRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region CreatedByEntityColumn
		/// <summary>
        /// EntityColumn for CreatedBy column. Corresponds to the column "CreatedBy".
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ExportOceanRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region ModifiedOnEntityColumn
		/// <summary>
        /// EntityColumn for ModifiedOn column. Corresponds to the column "ModifiedOn".
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ExportOceanRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region ModifiedByEntityColumn
		/// <summary>
        /// EntityColumn for ModifiedBy column. Corresponds to the column "ModifiedBy".
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ExportOceanRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		
		#region RowVersionEntityColumn
		/// <summary>
        /// EntityColumn for RowVersion column. Corresponds to the column "RowVersion".
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportOceanRole), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#endregion
	}		
	#endregion
}
