namespace CYRETIX.Sequoia.SecurityObjectModel
{
	using System;
	using System.Data;
	using System.ComponentModel;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// The abstract base class for a <see cref="RoleType"/>.
	/// </summary>
	/// <remarks>
	/// This base class stores an internal <see cref="DataRow"/> with all the persistent state for a <c>RoleType</c>, just as a DataRow would but with extra care to track changes to the DataRow or changes to the entity itself.
	/// The structure of the <c>DataRow</c> is presented by the <c>RoleTypeDataTable</c> found in the generated CodeGenDataLayer.cs file.
	/// <para>
	/// 	The derived class RoleType contains all the entity-specific code including property and relation property getters and setters.
	/// </para>
	/// </remarks>
	[Serializable]
	public abstract class RoleTypeDataRow : CyretixBusinessObject, IRdbEntity
	{
		// Called from RoleType only
		protected RoleTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		/// <summary>
		/// Strongly-type accessor to obtain the <see cref="DataTable"/> for this class.
		/// </summary>
		/// <remarks>
		/// Useful if we downcast to <see cref="DataRow"/> and want to get back to the table.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public RoleTypeDataTable TypedTable
		{
			get { return (RoleTypeDataTable) this.Table; }
		}

		/// <summary>
		/// Returns the type of the table present on this entity in this release.
		/// </summary>
		/// <remarks>
		/// This will change when the underlying data structure changes and it goes into the next release.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType()
		{
			return typeof(RoleTypeDataTable);
		}

		/// <summary>
		/// Support override for the SQL Clause portion of this entity when querying. 
		/// </summary>
		/// <remarks>This is in the form of a SQL statement suitable for inclusion after the <c>WHERE</c> in a standard SQL SELECT. This allows for the query to qualify the source tables with more specific filters such as, when viewing only Active records.</remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get { return ""; }
		}


		/// <summary>
		/// Support override for case of needing a DISTINCT select such as happens with multiple JOIN conditions where duplicates appear in the Union.
		/// </summary>
		/// <remarks>This is coded in the derived class to provide the value of <c>false</c> unless additional SQL criteria are present.</remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}


		/// <summary>
		/// Fetching Privileges for a specified RoleType.	</summary>
		[RelationProperty("RoleType_Privilege", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Privilege> Privileges
		{
			get {
				ReadOnlyEntityList<Privilege> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<Privilege>>("Privileges", new PropertyGetterCore<ReadOnlyEntityList<Privilege>>(GetPrivilegesImpl), out __result))
				{
					return __result;
				}
				return GetPrivilegesImpl();			}
		}
		private ReadOnlyEntityList<Privilege> GetPrivilegesImpl()
		{
			return this.GetManagedChildren<Privilege>(EntityRelations.RoleType_Privilege);
		}
		/// <summary>
		/// Fetches the CfspControlRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_CfspControlRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CfspControlRole> CfspControlRoles
		{
			get {
				ReadOnlyEntityList<CfspControlRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<CfspControlRole>>("CfspControlRoles", new PropertyGetterCore<ReadOnlyEntityList<CfspControlRole>>(GetCfspControlRolesImpl), out __result))
				{
					return __result;
				}
				return GetCfspControlRolesImpl();			}
		}
		private ReadOnlyEntityList<CfspControlRole> GetCfspControlRolesImpl()
		{
			return this.GetManagedChildren<CfspControlRole>(EntityRelations.RoleType_CfspControlRole);
		}
		/// <summary>
		/// Fetches the CustomsWarehouseRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_CustomsWarehouseRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CustomsWarehouseRole> CustomsWarehouseRoles
		{
			get {
				ReadOnlyEntityList<CustomsWarehouseRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<CustomsWarehouseRole>>("CustomsWarehouseRoles", new PropertyGetterCore<ReadOnlyEntityList<CustomsWarehouseRole>>(GetCustomsWarehouseRolesImpl), out __result))
				{
					return __result;
				}
				return GetCustomsWarehouseRolesImpl();			}
		}
		private ReadOnlyEntityList<CustomsWarehouseRole> GetCustomsWarehouseRolesImpl()
		{
			return this.GetManagedChildren<CustomsWarehouseRole>(EntityRelations.RoleType_CustomsWarehouseRole);
		}
		/// <summary>
		/// Fetches the Department Roles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_DepRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<DepRole> DepRoles
		{
			get {
				ReadOnlyEntityList<DepRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<DepRole>>("DepRoles", new PropertyGetterCore<ReadOnlyEntityList<DepRole>>(GetDepRolesImpl), out __result))
				{
					return __result;
				}
				return GetDepRolesImpl();			}
		}
		private ReadOnlyEntityList<DepRole> GetDepRolesImpl()
		{
			return this.GetManagedChildren<DepRole>(EntityRelations.RoleType_DepRole);
		}
		/// <summary>
		/// Fetches the ErtsRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_ErtsRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ErtsRole> ErtsRoles
		{
			get {
				ReadOnlyEntityList<ErtsRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<ErtsRole>>("ErtsRoles", new PropertyGetterCore<ReadOnlyEntityList<ErtsRole>>(GetErtsRolesImpl), out __result))
				{
					return __result;
				}
				return GetErtsRolesImpl();			}
		}
		private ReadOnlyEntityList<ErtsRole> GetErtsRolesImpl()
		{
			return this.GetManagedChildren<ErtsRole>(EntityRelations.RoleType_ErtsRole);
		}
		/// <summary>
		/// Fetches the ExportAirRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_ExportAirRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ExportAirRole> ExportAirRoles
		{
			get {
				ReadOnlyEntityList<ExportAirRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<ExportAirRole>>("ExportAirRoles", new PropertyGetterCore<ReadOnlyEntityList<ExportAirRole>>(GetExportAirRolesImpl), out __result))
				{
					return __result;
				}
				return GetExportAirRolesImpl();			}
		}
		private ReadOnlyEntityList<ExportAirRole> GetExportAirRolesImpl()
		{
			return this.GetManagedChildren<ExportAirRole>(EntityRelations.RoleType_ExportAirRole);
		}
		/// <summary>
		/// Fetches the ExportOceanRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_ExportOceanRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ExportOceanRole> ExportOceanRoles
		{
			get {
				ReadOnlyEntityList<ExportOceanRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<ExportOceanRole>>("ExportOceanRoles", new PropertyGetterCore<ReadOnlyEntityList<ExportOceanRole>>(GetExportOceanRolesImpl), out __result))
				{
					return __result;
				}
				return GetExportOceanRolesImpl();			}
		}
		private ReadOnlyEntityList<ExportOceanRole> GetExportOceanRolesImpl()
		{
			return this.GetManagedChildren<ExportOceanRole>(EntityRelations.RoleType_ExportOceanRole);
		}
		/// <summary>
		/// Fetches the ImportAirRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_ImportAirRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ImportAirRole> ImportAirRoles
		{
			get {
				ReadOnlyEntityList<ImportAirRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<ImportAirRole>>("ImportAirRoles", new PropertyGetterCore<ReadOnlyEntityList<ImportAirRole>>(GetImportAirRolesImpl), out __result))
				{
					return __result;
				}
				return GetImportAirRolesImpl();			}
		}
		private ReadOnlyEntityList<ImportAirRole> GetImportAirRolesImpl()
		{
			return this.GetManagedChildren<ImportAirRole>(EntityRelations.RoleType_ImportAirRole);
		}
		/// <summary>
		/// Fetches the ImportOceanRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_ImportOceanRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ImportOceanRole> ImportOceanRoles
		{
			get {
				ReadOnlyEntityList<ImportOceanRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<ImportOceanRole>>("ImportOceanRoles", new PropertyGetterCore<ReadOnlyEntityList<ImportOceanRole>>(GetImportOceanRolesImpl), out __result))
				{
					return __result;
				}
				return GetImportOceanRolesImpl();			}
		}
		private ReadOnlyEntityList<ImportOceanRole> GetImportOceanRolesImpl()
		{
			return this.GetManagedChildren<ImportOceanRole>(EntityRelations.RoleType_ImportOceanRole);
		}
		/// <summary>
		/// Fetches the JobCostingRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_JobCostingRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobCostingRole> JobCostingRoles
		{
			get {
				ReadOnlyEntityList<JobCostingRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<JobCostingRole>>("JobCostingRoles", new PropertyGetterCore<ReadOnlyEntityList<JobCostingRole>>(GetJobCostingRolesImpl), out __result))
				{
					return __result;
				}
				return GetJobCostingRolesImpl();			}
		}
		private ReadOnlyEntityList<JobCostingRole> GetJobCostingRolesImpl()
		{
			return this.GetManagedChildren<JobCostingRole>(EntityRelations.RoleType_JobCostingRole);
		}
		/// <summary>
		/// Fetches the NctsControlRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_NctsControlRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsControlRole> NctsControlRoles
		{
			get {
				ReadOnlyEntityList<NctsControlRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<NctsControlRole>>("NctsControlRoles", new PropertyGetterCore<ReadOnlyEntityList<NctsControlRole>>(GetNctsControlRolesImpl), out __result))
				{
					return __result;
				}
				return GetNctsControlRolesImpl();			}
		}
		private ReadOnlyEntityList<NctsControlRole> GetNctsControlRolesImpl()
		{
			return this.GetManagedChildren<NctsControlRole>(EntityRelations.RoleType_NctsControlRole);
		}
		/// <summary>
		/// Fetches the CrmRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_CrmRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CrmRole> CrmRoles
		{
			get {
				ReadOnlyEntityList<CrmRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<CrmRole>>("CrmRoles", new PropertyGetterCore<ReadOnlyEntityList<CrmRole>>(GetCrmRolesImpl), out __result))
				{
					return __result;
				}
				return GetCrmRolesImpl();			}
		}
		private ReadOnlyEntityList<CrmRole> GetCrmRolesImpl()
		{
			return this.GetManagedChildren<CrmRole>(EntityRelations.RoleType_CrmRole);
		}
		/// <summary>
		/// Fetches the StandingDataRoles for a specified RoleType.	</summary>
		[RelationProperty("RoleType_StandingDataRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<StandingDataRole> StandingDataRoles
		{
			get {
				ReadOnlyEntityList<StandingDataRole> __result;
				if (this.GetInterceptor<ReadOnlyEntityList<StandingDataRole>>("StandingDataRoles", new PropertyGetterCore<ReadOnlyEntityList<StandingDataRole>>(GetStandingDataRolesImpl), out __result))
				{
					return __result;
				}
				return GetStandingDataRolesImpl();			}
		}
		private ReadOnlyEntityList<StandingDataRole> GetStandingDataRolesImpl()
		{
			return this.GetManagedChildren<StandingDataRole>(EntityRelations.RoleType_StandingDataRole);
		}

		/// <summary>
		/// Returns the <c>DataColumn</c> object for <c>RoleTypeID</c>.
		/// </summary>
		/// <remarks>
		/// Useful if we need reference the <c>DataColumn</c> directly.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeIDColumn
		{
			get { return TypedTable.RoleTypeIDColumn; }
		}

		/// <summary>
		/// Gets the <c>RoleTypeID</c> property value.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleTypeID
		{
			get {
				System.Guid __result;
				if (this.GetInterceptor<System.Guid>("RoleTypeID", new PropertyGetterCore<System.Guid>(GetRoleTypeIDImpl), out __result))
				{
					return __result;
				}
				return GetRoleTypeIDImpl();			}
		}
		private System.Guid GetRoleTypeIDImpl()
		{
			return (System.Guid)this.GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Returns the <c>DataColumn</c> object for <c>RoleTypeKey</c>.
		/// </summary>
		/// <remarks>
		/// Useful if we need reference the <c>DataColumn</c> directly.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeKeyColumn
		{
			get { return TypedTable.RoleTypeKeyColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>RoleTypeKey</c> property value.
		/// </summary>
		/// <remarks>
		/// Exceptions to this should be coded in the specializing entity class.
		/// </remarks>
		[MaxTextLength(2), DBDataType(typeof(System.String))]
		public virtual string RoleTypeKey
		{
			get {
				string __result;
				if (this.GetInterceptor<string>("RoleTypeKey", new PropertyGetterCore<string>(GetRoleTypeKeyImpl), out __result))
				{
					return __result;
				}
				return GetRoleTypeKeyImpl();			}
			set {
				if (!this.SetInterceptor<string>("RoleTypeKey", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetRoleTypeKeyImpl)))
				{
					SetRoleTypeKeyImpl(value);
				}			}
		}
		private string GetRoleTypeKeyImpl()
		{
			return (System.String) this.GetColumnValue(RoleTypeKeyColumn, typeof(System.String), true);
		}
		private void SetRoleTypeKeyImpl(string value)
		{
			this.SetColumnValue(RoleTypeKeyColumn, value);
		}

		/// <summary>
		/// Returns the <c>DataColumn</c> object for <c>RoleTypeName</c>.
		/// </summary>
		/// <remarks>
		/// Useful if we need reference the <c>DataColumn</c> directly.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeNameColumn
		{
			get { return TypedTable.RoleTypeNameColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>RoleTypeName</c> property value.
		/// </summary>
		/// <remarks>
		/// Exceptions to this should be coded in the specializing entity class.
		/// </remarks>
		[MaxTextLength(50), DBDataType(typeof(System.String))]
		public virtual string RoleTypeName
		{
			get {
				string __result;
				if (this.GetInterceptor<string>("RoleTypeName", new PropertyGetterCore<string>(GetRoleTypeNameImpl), out __result))
				{
					return __result;
				}
				return GetRoleTypeNameImpl();			}
			set {
				if (!this.SetInterceptor<string>("RoleTypeName", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetRoleTypeNameImpl)))
				{
					SetRoleTypeNameImpl(value);
				}			}
		}
		private string GetRoleTypeNameImpl()
		{
			return (System.String) this.GetColumnValue(RoleTypeNameColumn, typeof(System.String), false);
		}
		private void SetRoleTypeNameImpl(string value)
		{
			this.SetColumnValue(RoleTypeNameColumn, value);
		}

		/// <summary>
		/// Returns the <c>DataColumn</c> object for <c>ControllerType</c>.
		/// </summary>
		/// <remarks>
		/// Useful if we need reference the <c>DataColumn</c> directly.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ControllerTypeColumn
		{
			get { return TypedTable.ControllerTypeColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>ControllerType</c> property value.
		/// </summary>
		/// <remarks>
		/// Exceptions to this should be coded in the specializing entity class.
		/// </remarks>
		[MaxTextLength(100), DBDataType(typeof(System.String))]
		public virtual string ControllerType
		{
			get {
				string __result;
				if (this.GetInterceptor<string>("ControllerType", new PropertyGetterCore<string>(GetControllerTypeImpl), out __result))
				{
					return __result;
				}
				return GetControllerTypeImpl();			}
			set {
				if (!this.SetInterceptor<string>("ControllerType", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetControllerTypeImpl)))
				{
					SetControllerTypeImpl(value);
				}			}
		}
		private string GetControllerTypeImpl()
		{
			return (System.String) this.GetColumnValue(ControllerTypeColumn, typeof(System.String), false);
		}
		private void SetControllerTypeImpl(string value)
		{
			this.SetColumnValue(ControllerTypeColumn, value);
		}

		/// <summary>
		/// Returns the <c>DataColumn</c> object for <c>RowVersion</c>.
		/// </summary>
		/// <remarks>
		/// Useful if we need reference the <c>DataColumn</c> directly.
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the <c>RowVersion</c> property value.
		/// </summary>
		/// <remarks>
		/// Exceptions to this should be coded in the specializing entity class.
		/// </remarks>
		[DBDataType(typeof(System.Int32))]
		public virtual int RowVersion
		{
			get {
				int __result;
				if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out __result))
				{
					return __result;
				}
				return GetRowVersionImpl();			}
			set {
				if (!this.SetInterceptor<int>("RowVersion", value, new FensaFen.Persistence.Entity.PropertySetterCore<int>(SetRowVersionImpl)))
				{
					SetRowVersionImpl(value);
				}			}
		}
		private int GetRowVersionImpl()
		{
			return (System.Int32) this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}
		private void SetRowVersionImpl(int value)
		{
			this.SetColumnValue(RowVersionColumn, value);
		}



		/// <summary>
		/// Contains the information that describes the <c>RoleTypeID</c> property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Contains the information that describes the <c>RoleTypeKey</c> property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RoleTypeKeyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeKey", typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Contains the information that describes the <c>RoleTypeName</c> property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RoleTypeNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RoleTypeName", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Contains the information that describes the <c>ControllerType</c> property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ControllerTypeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "ControllerType", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Contains the information that describes the <c>RowVersion</c> property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(RoleType), "RowVersion", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	}
}
