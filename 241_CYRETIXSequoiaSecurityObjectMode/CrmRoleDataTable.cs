using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// DataTable class for CrmRole <see cref="Entity"/> 
	/// </summary>
	/// <seealso cref="DataTable"/>
	/// <seealso cref="CrmRoleDataRow"/>
	/// <remarks>
	/// This class is generated automatically from <c>Entity.netdx</c>, do not modify this class directly.
	/// </remarks>
    [BindingBrowsable(false)]
	[Serializable]
	public class CrmRoleDataTable : RoleBaseDataTable, IRdbTable
	{
		#region Private Data

		private DataColumn mRoleIDColumn;
		private DataColumn mRoleTypeIDColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mPrintClientNameColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mRoleSettingsColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a new instance of the CrmRole class.
		/// </summary>
		public CrmRoleDataTable() {}

		/// <summary>
		/// Constructs a new instance of the CrmRole class with the given serialization data.
		/// </summary>
		/// <param name="pInfo">The <see cref="SerializationInfo"/> for this serialization.</param>
		/// <param name="pContext">The <see cref="StreamingContext"/> for this serialization.</param>
		protected CrmRoleDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
			System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// Constructs a new <see cref="Entity"/> for this table with data from the given row builder.
		/// </summary>
		/// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> being used to construct the new entity.</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new CrmRole(pRowBuilder); }

		/// <summary>
		/// Gets the <see cref="Type"/> of this entity row.
		/// </summary>
		protected override System.Type GetRowType() { return typeof(CrmRole); }

		/// <summary>
		/// Gets the name of the data source for this this entity.
		/// </summary>
		public override string DataSourceKeyName { get { return @"default"; } }
		#endregion

		#region Column Accessors 

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the ROLEID field.
		/// </summary>
		public DataColumn RoleIDColumn { get { return this.mRoleIDColumn ?? (this.mRoleIDColumn = base.GetColumn("RoleID", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the ROLETYPEID field.
		/// </summary>
		public DataColumn RoleTypeIDColumn { get { return this.mRoleTypeIDColumn ?? (this.mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the ORGANISATIONID field.
		/// </summary>
		public DataColumn OrganisationIDColumn { get { return this.mOrganisationIDColumn ?? (this.mOrganisationIDColumn = base.GetColumn("OrganisationID", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the PRINTCLIENTNAME field.
		/// </summary>
		public DataColumn PrintClientNameColumn { get { return this.mPrintClientNameColumn ?? (this.mPrintClientNameColumn = base.GetColumn("PrintClientName", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the DESCRIPTION field.
		/// </summary>
		public DataColumn DescriptionColumn { get { return this.mDescriptionColumn ?? (this.mDescriptionColumn = base.GetColumn("Description", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the ROLESETTINGS field.
		/// </summary>
		public DataColumn RoleSettingsColumn { get { return this.mRoleSettingsColumn ?? (this.mRoleSettingsColumn = base.GetColumn("RoleSettings", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the CREATEDON field.
		/// </summary>
		public DataColumn CreatedOnColumn { get { return this.mCreatedOnColumn ?? (this.mCreatedOnColumn = base.GetColumn("CreatedOn", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the CREATEDBY field.
		/// </summary>
		public DataColumn CreatedByColumn { get { return this.mCreatedByColumn ?? (this.mCreatedByColumn = base.GetColumn("CreatedBy", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the MODIFIEDON field.
		/// </summary>
		public DataColumn ModifiedOnColumn { get { return this.mModifiedOnColumn ?? (this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the MODIFIEDBY field.
		/// </summary>
		public DataColumn ModifiedByColumn { get { return this.mModifiedByColumn ?? (this.mModifiedByColumn = base.GetColumn("ModifiedBy", true)); } }

		/// <summary>
		/// Gets a strongly typed <see cref="DataColumn"/> for the ROWVERSION field.
		/// </summary>
		public DataColumn RowVersionColumn { get { return this.mRowVersionColumn ?? (this.mRowVersionColumn = base.GetColumn("RowVersion", true)); } }
		#endregion

		#region Table Mapping

		/// <summary>
		/// Creates and configures DataTableMapping and populates it into DataAdapter TableMappings.
		/// </summary>
		/// <returns>
		/// This function returns the created Mapping object. This return value is mainly used by inherited class to 
		/// further process DataTableMapping, such as adding DataColumnMapping.
		/// </returns>
		/// <remarks>
		/// This function is called when PersistenceManager adds table mapping, usually at system initialization. 
		/// Each entity must override this function and provide information about mapping between <c>DataTable</c> and <c>DB Table</c>.
		/// </remarks>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this) {
				SourceOwnerName = "System",
				SourceTableName = "Role", 
			};
			tableMapping.ConcurrencyColumnName = "RowVersion";
			tableMapping.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
            columnMappings.Clear();
			columnMappings.Add("RoleID", "RoleID");
			columnMappings.Add("RoleTypeID", "RoleTypeID");
			columnMappings.Add("OrganisationID", "OrganisationID");
			columnMappings.Add("RoleName", "RoleName");
			columnMappings.Add("PrintClientName", "PrintClientName");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("RoleSettings", "RoleSettings");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMapping;
		}

		/// <summary>
		/// Update TableMappingInfo.
		/// </summary>
		/// <remarks>
		/// This function is an opportunity to update the <c>TableMappingInfo</c> for schema change, such as update the SourceTableName, 
		/// or the relation properties.
		/// </remarks>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion
		#region Property Initialization

		/// <summary>
		/// Initialize entity properties (Caption, Description, etc.).
		/// </summary>
		/// <remarks>
		/// This function is called after creating all <c>DataTableMapping</c> objects. Each entity must
		/// override this function if entity properties need to be changed in code.
		/// </remarks>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.RoleIDColumn.Caption = "RoleID";
			this.RoleTypeIDColumn.Caption = "RoleTypeID";
			this.OrganisationIDColumn.Caption = "OrganisationID";
			this.RoleNameColumn.Caption = "RoleName";
			this.PrintClientNameColumn.Caption = "PrintClientName";
			this.DescriptionColumn.Caption = "Description";
			this.RoleSettingsColumn.Caption = "RoleSettings";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
		#endregion

	}
}
