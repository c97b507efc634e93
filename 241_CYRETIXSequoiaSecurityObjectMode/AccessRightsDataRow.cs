using System;
using System.Data;
using System.ComponentModel;
using FensaFen;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
	///<summary>
	///AccessRightsDataRow implements a strongly typed DataRow, containing all
	///the columns from the underlying AccessRights table and any 
	///defined relationships.
	/// <para>
	/// An AccessRightsDataRow implements both the IRdbEntity and IEntity interfaces.
	/// </para>
	/// <para>
	/// This is an abstract class with no public constructors, and cannot be instantiated directly.
	/// </para>	
	///</summary>
	[Serializable()]
	public abstract partial class AccessRightsDataRow : CyretixBusinessObject, IRdbEntity {
		
		///<exclude/>
		protected AccessRightsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>
		/// Gets the table associated with this data row.  The data type of the object returned is AccessRightsDataTable.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new AccessRightsDataTable TypedTable {
			get { return (AccessRightsDataTable)this.Table; }
		}
		
		///<exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() {
		  return typeof(AccessRightsDataTable);	
		}

		#region "Public Properties -- DataRow"

		///<summary>
		///Gets the entirety of the SQL WHERE clause which will be used on the underlying query.
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause {
		  get { return ""; }
		}

		///<summary>
		///Gets a value indicating whether the SQL SELECT statement will include the distinct modifier.
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct {
		  get { return false; }
		}

		#endregion

		#region "Public and protected properties -- DataRelations"

		#region "Privilege"
		///<summary>
		///Gets or sets the parent Privilege in the Privilege_AccessRights relationship.
		/// <para>
		/// Related Privilege.PrivilegeID
		/// to AccessRights.PrivilegeID through
		/// Privilege_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("Privilege_AccessRights", QueryDirection.ParentQuery)]
		public virtual Privilege Privilege {
			get {
				Privilege value;
				if (GetInterceptor<Privilege>("Privilege", GetPrivilegeImpl, out value)) {
				  return value;
				}
				return GetPrivilegeImpl();
			}
			set {
				if (!SetInterceptor<Privilege>("Privilege", value, SetPrivilegeImpl)) {
				  SetPrivilegeImpl(value);
				}
			}
		}

		private Privilege GetPrivilegeImpl() {
          return this.GetParent<Privilege>(EntityRelations.Privilege_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetPrivilegeImpl(Privilege value) {
			if (value == null) {
			  this.SetNull(this.PrivilegeIDColumn); 
			}
			else {
			  this.SetColumnValue(this.PrivilegeIDColumn, value, value.PrivilegeIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Privilege"));
		}
		#endregion
		#region "CfspControlRole"
		///<summary>
		///Gets or sets the parent CfspControlRole in the CfspControlRole_AccessRights relationship.
		/// <para>
		/// Related CfspControlRole.RoleID
		/// to AccessRights.RoleID through
		/// CfspControlRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("CfspControlRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual CfspControlRole CfspControlRole {
			get {
				CfspControlRole value;
				if (GetInterceptor<CfspControlRole>("CfspControlRole", GetCfspControlRoleImpl, out value)) {
				  return value;
				}
				return GetCfspControlRoleImpl();
			}
			set {
				if (!SetInterceptor<CfspControlRole>("CfspControlRole", value, SetCfspControlRoleImpl)) {
				  SetCfspControlRoleImpl(value);
				}
			}
		}

		private CfspControlRole GetCfspControlRoleImpl() {
          return this.GetParent<CfspControlRole>(EntityRelations.CfspControlRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetCfspControlRoleImpl(CfspControlRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CfspControlRole"));
		}
		#endregion
		#region "CustomsWarehouseRole"
		///<summary>
		///Gets or sets the parent CustomsWarehouseRole in the CustomsWarehouseRole_AccessRights relationship.
		/// <para>
		/// Related CustomsWarehouseRole.RoleID
		/// to AccessRights.RoleID through
		/// CustomsWarehouseRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("CustomsWarehouseRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseRole CustomsWarehouseRole {
			get {
				CustomsWarehouseRole value;
				if (GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", GetCustomsWarehouseRoleImpl, out value)) {
				  return value;
				}
				return GetCustomsWarehouseRoleImpl();
			}
			set {
				if (!SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value, SetCustomsWarehouseRoleImpl)) {
				  SetCustomsWarehouseRoleImpl(value);
				}
			}
		}

		private CustomsWarehouseRole GetCustomsWarehouseRoleImpl() {
          return this.GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
		}
		#endregion
		#region "DepRole"
		///<summary>
		///Gets or sets the parent DepRole in the DepRole_AccessRights relationship.
		/// <para>
		/// Related DepRole.RoleID
		/// to AccessRights.RoleID through
		/// DepRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("DepRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual DepRole DepRole {
			get {
				DepRole value;
				if (GetInterceptor<DepRole>("DepRole", GetDepRoleImpl, out value)) {
				  return value;
				}
				return GetDepRoleImpl();
			}
			set {
				if (!SetInterceptor<DepRole>("DepRole", value, SetDepRoleImpl)) {
				  SetDepRoleImpl(value);
				}
			}
		}

		private DepRole GetDepRoleImpl() {
          return this.GetParent<DepRole>(EntityRelations.DepRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetDepRoleImpl(DepRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
		}
		#endregion
		#region "ErtsRole"
		///<summary>
		///Gets or sets the parent ErtsRole in the ErtsRole_AccessRights relationship.
		/// <para>
		/// Related ErtsRole.RoleID
		/// to AccessRights.RoleID through
		/// ErtsRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("ErtsRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual ErtsRole ErtsRole {
			get {
				ErtsRole value;
				if (GetInterceptor<ErtsRole>("ErtsRole", GetErtsRoleImpl, out value)) {
				  return value;
				}
				return GetErtsRoleImpl();
			}
			set {
				if (!SetInterceptor<ErtsRole>("ErtsRole", value, SetErtsRoleImpl)) {
				  SetErtsRoleImpl(value);
				}
			}
		}

		private ErtsRole GetErtsRoleImpl() {
          return this.GetParent<ErtsRole>(EntityRelations.ErtsRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetErtsRoleImpl(ErtsRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
		}
		#endregion
		#region "ExportAirRole"
		///<summary>
		///Gets or sets the parent ExportAirRole in the ExportAirRole_AccessRights relationship.
		/// <para>
		/// Related ExportAirRole.RoleID
		/// to AccessRights.RoleID through
		/// ExportAirRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("ExportAirRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual ExportAirRole ExportAirRole {
			get {
				ExportAirRole value;
				if (GetInterceptor<ExportAirRole>("ExportAirRole", GetExportAirRoleImpl, out value)) {
				  return value;
				}
				return GetExportAirRoleImpl();
			}
			set {
				if (!SetInterceptor<ExportAirRole>("ExportAirRole", value, SetExportAirRoleImpl)) {
				  SetExportAirRoleImpl(value);
				}
			}
		}

		private ExportAirRole GetExportAirRoleImpl() {
          return this.GetParent<ExportAirRole>(EntityRelations.ExportAirRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetExportAirRoleImpl(ExportAirRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
		}
		#endregion
		#region "ExportOceanRole"
		///<summary>
		///Gets or sets the parent ExportOceanRole in the ExportOceanRole_AccessRights relationship.
		/// <para>
		/// Related ExportOceanRole.RoleID
		/// to AccessRights.RoleID through
		/// ExportOceanRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("ExportOceanRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual ExportOceanRole ExportOceanRole {
			get {
				ExportOceanRole value;
				if (GetInterceptor<ExportOceanRole>("ExportOceanRole", GetExportOceanRoleImpl, out value)) {
				  return value;
				}
				return GetExportOceanRoleImpl();
			}
			set {
				if (!SetInterceptor<ExportOceanRole>("ExportOceanRole", value, SetExportOceanRoleImpl)) {
				  SetExportOceanRoleImpl(value);
				}
			}
		}

		private ExportOceanRole GetExportOceanRoleImpl() {
          return this.GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetExportOceanRoleImpl(ExportOceanRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ExportOceanRole"));
		}
		#endregion
		#region "ImportAirRole"
		///<summary>
		///Gets or sets the parent ImportAirRole in the ImportAirRole_AccessRights relationship.
		/// <para>
		/// Related ImportAirRole.RoleID
		/// to AccessRights.RoleID through
		/// ImportAirRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("ImportAirRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual ImportAirRole ImportAirRole {
			get {
				ImportAirRole value;
				if (GetInterceptor<ImportAirRole>("ImportAirRole", GetImportAirRoleImpl, out value)) {
				  return value;
				}
				return GetImportAirRoleImpl();
			}
			set {
				if (!SetInterceptor<ImportAirRole>("ImportAirRole", value, SetImportAirRoleImpl)) {
				  SetImportAirRoleImpl(value);
				}
			}
		}

		private ImportAirRole GetImportAirRoleImpl() {
          return this.GetParent<ImportAirRole>(EntityRelations.ImportAirRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetImportAirRoleImpl(ImportAirRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
		}
		#endregion
		#region "ImportOceanRole"
		///<summary>
		///Gets or sets the parent ImportOceanRole in the ImportOceanRole_AccessRights relationship.
		/// <para>
		/// Related ImportOceanRole.RoleID
		/// to AccessRights.RoleID through
		/// ImportOceanRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("ImportOceanRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual ImportOceanRole ImportOceanRole {
			get {
				ImportOceanRole value;
				if (GetInterceptor<ImportOceanRole>("ImportOceanRole", GetImportOceanRoleImpl, out value)) {
				  return value;
				}
				return GetImportOceanRoleImpl();
			}
			set {
				if (!SetInterceptor<ImportOceanRole>("ImportOceanRole", value, SetImportOceanRoleImpl)) {
				  SetImportOceanRoleImpl(value);
				}
			}
		}

		private ImportOceanRole GetImportOceanRoleImpl() {
          return this.GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetImportOceanRoleImpl(ImportOceanRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
		}
		#endregion
		#region "JobCostingRole"
		///<summary>
		///Gets or sets the parent JobCostingRole in the JobCostingRole_AccessRights relationship.
		/// <para>
		/// Related JobCostingRole.RoleID
		/// to AccessRights.RoleID through
		/// JobCostingRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("JobCostingRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual JobCostingRole JobCostingRole {
			get {
				JobCostingRole value;
				if (GetInterceptor<JobCostingRole>("JobCostingRole", GetJobCostingRoleImpl, out value)) {
				  return value;
				}
				return GetJobCostingRoleImpl();
			}
			set {
				if (!SetInterceptor<JobCostingRole>("JobCostingRole", value, SetJobCostingRoleImpl)) {
				  SetJobCostingRoleImpl(value);
				}
			}
		}

		private JobCostingRole GetJobCostingRoleImpl() {
          return this.GetParent<JobCostingRole>(EntityRelations.JobCostingRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetJobCostingRoleImpl(JobCostingRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("JobCostingRole"));
		}
		#endregion
		#region "NctsControlRole"
		///<summary>
		///Gets or sets the parent NctsControlRole in the NctsControlRole_AccessRights relationship.
		/// <para>
		/// Related NctsControlRole.RoleID
		/// to AccessRights.RoleID through
		/// NctsControlRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("NctsControlRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual NctsControlRole NctsControlRole {
			get {
				NctsControlRole value;
				if (GetInterceptor<NctsControlRole>("NctsControlRole", GetNctsControlRoleImpl, out value)) {
				  return value;
				}
				return GetNctsControlRoleImpl();
			}
			set {
				if (!SetInterceptor<NctsControlRole>("NctsControlRole", value, SetNctsControlRoleImpl)) {
				  SetNctsControlRoleImpl(value);
				}
			}
		}

		private NctsControlRole GetNctsControlRoleImpl() {
          return this.GetParent<NctsControlRole>(EntityRelations.NctsControlRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetNctsControlRoleImpl(NctsControlRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
		}
		#endregion
		#region "CrmRole"
		///<summary>
		///Gets or sets the parent CrmRole in the CrmRole_AccessRights relationship.
		/// <para>
		/// Related CrmRole.RoleID
		/// to AccessRights.RoleID through
		/// CrmRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("CrmRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual CrmRole CrmRole {
			get {
				CrmRole value;
				if (GetInterceptor<CrmRole>("CrmRole", GetCrmRoleImpl, out value)) {
				  return value;
				}
				return GetCrmRoleImpl();
			}
			set {
				if (!SetInterceptor<CrmRole>("CrmRole", value, SetCrmRoleImpl)) {
				  SetCrmRoleImpl(value);
				}
			}
		}

		private CrmRole GetCrmRoleImpl() {
          return this.GetParent<CrmRole>(EntityRelations.CrmRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetCrmRoleImpl(CrmRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CrmRole"));
		}
		#endregion
		#region "StandingDataRole"
		///<summary>
		///Gets or sets the parent StandingDataRole in the StandingDataRole_AccessRights relationship.
		/// <para>
		/// Related StandingDataRole.RoleID
		/// to AccessRights.RoleID through
		/// StandingDataRole_AccessRights.
		/// </para>
		///</summary>
		[RelationProperty("StandingDataRole_AccessRights", QueryDirection.ParentQuery)]
		public virtual StandingDataRole StandingDataRole {
			get {
				StandingDataRole value;
				if (GetInterceptor<StandingDataRole>("StandingDataRole", GetStandingDataRoleImpl, out value)) {
				  return value;
				}
				return GetStandingDataRoleImpl();
			}
			set {
				if (!SetInterceptor<StandingDataRole>("StandingDataRole", value, SetStandingDataRoleImpl)) {
				  SetStandingDataRoleImpl(value);
				}
			}
		}

		private StandingDataRole GetStandingDataRoleImpl() {
          return this.GetParent<StandingDataRole>(EntityRelations.StandingDataRole_AccessRights, PersistenceManager.DefaultQueryStrategy);
	}

		private void SetStandingDataRoleImpl(StandingDataRole value) {
			if (value == null) {
			  this.SetNull(this.RoleIDColumn); 
			}
			else {
			  this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("StandingDataRole"));
		}
		#endregion
		#endregion

		#region "Public and protected properties -- Columns"

		#region "AccessRightsID"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AccessRightsIDColumn {
		  get { return this.TypedTable.AccessRightsIDColumn; }
		}

		///<summary><para>
		///	Gets AccessRightsID.
		/// </para>			/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid AccessRightsID {
			get {
				Guid value;
				if(GetInterceptor<Guid>("AccessRightsID", GetAccessRightsIDImpl, out value)) {
				  return value;
				}
				return GetAccessRightsIDImpl();
			}
		}

		private Guid GetAccessRightsIDImpl() {
			return (Guid)this.GetColumnValue(this.AccessRightsIDColumn, typeof(Guid), false);
		}

		#endregion

		#region "UserID"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UserIDColumn {
		  get { return this.TypedTable.UserIDColumn; }
		}

		///<summary><para>
		///	Gets or sets UserID.
		/// </para>			/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Nullable<Guid> UserID {
			get {
				System.Nullable<Guid> value;
				if(GetInterceptor<System.Nullable<Guid>>("UserID", GetUserIDImpl, out value)) {
				  return value;
				}
				return GetUserIDImpl();
			}
			set {
				if(!SetInterceptor<System.Nullable<Guid>>("UserID", value, SetUserIDImpl)) {
				  SetUserIDImpl(value);
				}
			}
		}

		private System.Nullable<Guid> GetUserIDImpl() {
			return (System.Nullable<Guid>)this.GetColumnValue(this.UserIDColumn, typeof(Guid), true);
		}

		private void SetUserIDImpl(System.Nullable<Guid> value) {
			this.SetColumnValue(this.UserIDColumn, value);
		}

		#endregion

		#region "RoleID"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleIDColumn {
		  get { return this.TypedTable.RoleIDColumn; }
		}

		///<summary><para>
		///	Gets or sets RoleID.
		/// </para>			/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid RoleID {
			get {
				Guid value;
				if(GetInterceptor<Guid>("RoleID", GetRoleIDImpl, out value)) {
				  return value;
				}
				return GetRoleIDImpl();
			}
			set {
				if(!SetInterceptor<Guid>("RoleID", value, SetRoleIDImpl)) {
				  SetRoleIDImpl(value);
				}
			}
		}

		private Guid GetRoleIDImpl() {
			return (Guid)this.GetColumnValue(this.RoleIDColumn, typeof(Guid), false);
		}

		private void SetRoleIDImpl(Guid value) {
			this.SetColumnValue(this.RoleIDColumn, value);
		}

		#endregion

		#region "PrivilegeID"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrivilegeIDColumn {
		  get { return this.TypedTable.PrivilegeIDColumn; }
		}

		///<summary><para>
		///	Gets or sets PrivilegeID.
		/// </para>			/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid PrivilegeID {
			get {
				Guid value;
				if(GetInterceptor<Guid>("PrivilegeID", GetPrivilegeIDImpl, out value)) {
				  return value;
				}
				return GetPrivilegeIDImpl();
			}
			set {
				if(!SetInterceptor<Guid>("PrivilegeID", value, SetPrivilegeIDImpl)) {
				  SetPrivilegeIDImpl(value);
				}
			}
		}

		private Guid GetPrivilegeIDImpl() {
			return (Guid)this.GetColumnValue(this.PrivilegeIDColumn, typeof(Guid), false);
		}

		private void SetPrivilegeIDImpl(Guid value) {
			this.SetColumnValue(this.PrivilegeIDColumn, value);
		}

		#endregion

		#region "IsAccessGranted"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsAccessGrantedColumn {
		  get { return this.TypedTable.IsAccessGrantedColumn; }
		}

		///<summary><para>
		///	Gets or sets IsAccessGranted.
		/// </para>			/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsAccessGranted {
			get {
				bool value;
				if(GetInterceptor<bool>("IsAccessGranted", GetIsAccessGrantedImpl, out value)) {
				  return value;
				}
				return GetIsAccessGrantedImpl();
			}
			set {
				if(!SetInterceptor<bool>("IsAccessGranted", value, SetIsAccessGrantedImpl)) {
				  SetIsAccessGrantedImpl(value);
				}
			}
		}

		private bool GetIsAccessGrantedImpl() {
			return (bool)this.GetColumnValue(this.IsAccessGrantedColumn, typeof(bool), false);
		}

		private void SetIsAccessGrantedImpl(bool value) {
			this.SetColumnValue(this.IsAccessGrantedColumn, value);
		}

		#endregion

		#region "RowVersion"
		///<summary>
		///This method is intended for advanced usage only. Use the related property for normal usage.
		/// <para>
		///Gets the underlying  column.		/// </para>	
		///</summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
		  get { return this.TypedTable.RowVersionColumn; }
		}

		///<summary><para>
		///	Gets or sets RowVersion.
		/// </para>			/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int value;
				if(GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)) {
				  return value;
				}
				return GetRowVersionImpl();
			}
			set {
				if(!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
				  SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl() {
			return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}

		#endregion

		#endregion
		#region "EntityColumn Definitions"
		/// <summary>AccessRightsIDEntityColumn</summary>
		public static readonly EntityColumn AccessRightsIDEntityColumn = new EntityColumn(typeof(AccessRights), "AccessRightsID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>UserIDEntityColumn</summary>
		public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(AccessRights), "UserID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>RoleIDEntityColumn</summary>
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(AccessRights), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>PrivilegeIDEntityColumn</summary>
		public static readonly EntityColumn PrivilegeIDEntityColumn = new EntityColumn(typeof(AccessRights), "PrivilegeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>IsAccessGrantedEntityColumn</summary>
		public static readonly EntityColumn IsAccessGrantedEntityColumn = new EntityColumn(typeof(AccessRights), "IsAccessGranted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>RowVersionEntityColumn</summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AccessRights), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion

	}
}
