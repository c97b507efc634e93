using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>Table for the Role entity. </summary>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class CustomsWarehouseRoleDataTable :  RoleBaseDataTable , IRdbTable{
		private DataColumn mCustomsWarehouseRoleIDColumn;
		private DataColumn mRoleTypeIDColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mRoleNameColumn;
		private DataColumn mPrintClientNameColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mRoleSettingsColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

		#region ctors

		/// <summary>Ctor</summary>
		public CustomsWarehouseRoleDataTable() : base () {
		}
		/// <summary>Ctor</summary>
		protected CustomsWarehouseRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		#endregion

		#region Base class override methods

		/// <summary>Implementation of DataTable.NewRowFromBuilder.</summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new CustomsWarehouseRole(pRowBuilder);
		}
		/// <summary>Implementation of DataTable.GetRowType.</summary>
		protected override Type GetRowType() {
			return typeof(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole);
		}
		#endregion

		#region Internal properties
		
		/// <summary>The DataSource Key for this table.</summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		/// <summary> The underlying DataColumn for the CustomsWarehouseRoleID property. </summary>
		public DataColumn CustomsWarehouseRoleIDColumn {
			get {if (mCustomsWarehouseRoleIDColumn != null) return mCustomsWarehouseRoleIDColumn;
				 mCustomsWarehouseRoleIDColumn = GetColumn("CustomsWarehouseRoleID", true);
				 return mCustomsWarehouseRoleIDColumn;}
		}

		/// <summary> The underlying DataColumn for the RoleTypeID property. </summary>
		public DataColumn RoleTypeIDColumn {
			get {if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
				 mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				 return mRoleTypeIDColumn;}
		}

		/// <summary> The underlying DataColumn for the OrganisationID property. </summary>
		public DataColumn OrganisationIDColumn {
			get {if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
				 mOrganisationIDColumn = GetColumn("OrganisationID", true);
				 return mOrganisationIDColumn;}
		}

		/// <summary> The underlying DataColumn for the RoleName property. </summary>
		public DataColumn RoleNameColumn {
			get {if (mRoleNameColumn != null) return mRoleNameColumn;
				 mRoleNameColumn = GetColumn("RoleName", true);
				 return mRoleNameColumn;}
		}

		/// <summary> The underlying DataColumn for the PrintClientName property. </summary>
		public DataColumn PrintClientNameColumn {
			get {if (mPrintClientNameColumn != null) return mPrintClientNameColumn;
				 mPrintClientNameColumn = GetColumn("PrintClientName", true);
				 return mPrintClientNameColumn;}
		}

		/// <summary> The underlying DataColumn for the Description property. </summary>
		public DataColumn DescriptionColumn {
			get {if (mDescriptionColumn != null) return mDescriptionColumn;
				 mDescriptionColumn = GetColumn("Description", true);
				 return mDescriptionColumn;}
		}

		/// <summary> The underlying DataColumn for the RoleSettings property. </summary>
		public DataColumn RoleSettingsColumn {
			get {if (mRoleSettingsColumn != null) return mRoleSettingsColumn;
				 mRoleSettingsColumn = GetColumn("RoleSettings", true);
				 return mRoleSettingsColumn;}
		}

		/// <summary> The underlying DataColumn for the CreatedOn property. </summary>
		public DataColumn CreatedOnColumn {
			get {if (mCreatedOnColumn != null) return mCreatedOnColumn;
				 mCreatedOnColumn = GetColumn("CreatedOn", true);
				 return mCreatedOnColumn;}
		}

		/// <summary> The underlying DataColumn for the CreatedBy property. </summary>
		public DataColumn CreatedByColumn {
			get {if (mCreatedByColumn != null) return mCreatedByColumn;
				 mCreatedByColumn = GetColumn("CreatedBy", true);
				 return mCreatedByColumn;}
		}

		/// <summary> The underlying DataColumn for the ModifiedOn property. </summary>
		public DataColumn ModifiedOnColumn {
			get {if (mModifiedOnColumn != null) return mModifiedOnColumn;
				 mModifiedOnColumn = GetColumn("ModifiedOn", true);
				 return mModifiedOnColumn;}
		}

		/// <summary> The underlying DataColumn for the ModifiedBy property. </summary>
		public DataColumn ModifiedByColumn {
			get {if (mModifiedByColumn != null) return mModifiedByColumn;
				 mModifiedByColumn = GetColumn("ModifiedBy", true);
				 return mModifiedByColumn;}
		}

		/// <summary> The underlying DataColumn for the RowVersion property. </summary>
		public DataColumn RowVersionColumn {
			get {if (mRowVersionColumn != null) return mRowVersionColumn;
				 mRowVersionColumn = GetColumn("RowVersion", true);
				 return mRowVersionColumn;}
		}
		
		#endregion

		#region Public methods

		#endregion
		#region Private methods	implemented externally	

		/// <summary>Override of EntityTable.CreateTableMappingInfo.</summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var mi = new RdbTableMappingInfo(this) { SourceOwnerName = "System", SourceTableName = "Role" };
			mi.ConcurrencyColumnName = "RowVersion";
			mi.SourceColumnNames = "*";
			// Load up column mappings
			var cm = mi.TableMapping.ColumnMappings;
			cm.Clear();
			cm.Add("RoleID", "CustomsWarehouseRoleID");
			cm.Add("RoleTypeID", "RoleTypeID");
			cm.Add("OrganisationID", "OrganisationID");
			cm.Add("RoleName", "RoleName");
			cm.Add("PrintClientName", "PrintClientName");
			cm.Add("Description", "Description");
			cm.Add("RoleSettings", "RoleSettings");
			cm.Add("CreatedOn", "CreatedOn");
			cm.Add("CreatedBy", "CreatedBy");
			cm.Add("ModifiedOn", "ModifiedOn");
			cm.Add("ModifiedBy", "ModifiedBy");
			cm.Add("RowVersion", "RowVersion");
			return mi;
		}
		/// <summary>First step of InitClass.</summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>Override of EntityTable.InitColumnProperties</summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			CustomsWarehouseRoleIDColumn.Caption = "RoleID";
			RoleTypeIDColumn.Caption = "RoleTypeID";
			OrganisationIDColumn.Caption = "OrganisationID";
			RoleNameColumn.Caption = "RoleName";
			PrintClientNameColumn.Caption = "PrintClientName";
			DescriptionColumn.Caption = "Description";
			RoleSettingsColumn.Caption = "RoleSettings";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
		#endregion

	}

} // CYRETIX.Sequoia.BusinessObjectModel
