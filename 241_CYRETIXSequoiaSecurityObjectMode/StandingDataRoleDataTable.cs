using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.SecurityObjectModel {
	/// <summary>
    /// Represents the strongly named DataTable class.
	/// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class StandingDataRoleDataTable : RoleBaseDataTable, IRdbTable{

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
  
		public StandingDataRoleDataTable() {}

		protected StandingDataRoleDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) {}
 
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new StandingDataRole(pRowBuilder);
		}

   		/// <summary>
		/// Gets the last defined Microsoft .NET data type of this entity table instance.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(StandingDataRole);
		}
 
		/// <summary>
		/// Gets the name of the data source that holds this entity table.
		/// </summary>
        public override string DataSourceKeyName { get { return "default"; } }
		#region Column Accessors

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "RoleID" field.
		/// </summary>
		public DataColumn RoleIDColumn 
		{
			get 
			{
				if (mRoleIDColumn != null) return mRoleIDColumn;
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "RoleTypeID" field.
		/// </summary>
		public DataColumn RoleTypeIDColumn 
		{
			get 
			{
				if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
				mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "OrganisationID" field.
		/// </summary>
		public DataColumn OrganisationIDColumn 
		{
			get 
			{
				if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
				mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "PrintClientName" field.
		/// </summary>
		public DataColumn PrintClientNameColumn 
		{
			get 
			{
				if (mPrintClientNameColumn != null) return mPrintClientNameColumn;
				mPrintClientNameColumn = GetColumn("PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "Description" field.
		/// </summary>
		public DataColumn DescriptionColumn 
		{
			get 
			{
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "RoleSettings" field.
		/// </summary>
		public DataColumn RoleSettingsColumn 
		{
			get 
			{
				if (mRoleSettingsColumn != null) return mRoleSettingsColumn;
				mRoleSettingsColumn = GetColumn("RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "CreatedOn" field.
		/// </summary>
		public DataColumn CreatedOnColumn 
		{
			get 
			{
				if (mCreatedOnColumn != null) return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "CreatedBy" field.
		/// </summary>
		public DataColumn CreatedByColumn 
		{
			get 
			{
				if (mCreatedByColumn != null) return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "ModifiedOn" field.
		/// </summary>
		public DataColumn ModifiedOnColumn 
		{
			get 
			{
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "ModifiedBy" field.
		/// </summary>
		public DataColumn ModifiedByColumn 
		{
			get 
			{
				if (mModifiedByColumn != null) return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}

		/// <summary>
		/// Gets the &lt;see cref="DataColumn"/&gt; associated with the "RowVersion" field.
		/// </summary>
		public DataColumn RowVersionColumn 
		{
			get 
			{
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion

  		protected override TableMappingInfo CreateTableMappingInfo() {
			DataColumnMappingCollection mappings;
			
			var ti =  new RdbTableMappingInfo(this);
			ti.SourceOwnerName = "System";
			ti.SourceTableName = @"Role";
            ti.ConcurrencyColumnName = "RowVersion";
            ti.SourceColumnNames = "*";

			mappings = ti.TableMapping.ColumnMappings;
			mappings.Clear();

			mappings.Add("RoleID", "RoleID");
			mappings.Add("RoleTypeID", "RoleTypeID");
			mappings.Add("OrganisationID", "OrganisationID");
			mappings.Add("RoleName", "RoleName");
			mappings.Add("PrintClientName", "PrintClientName");
			mappings.Add("Description", "Description");
			mappings.Add("RoleSettings", "RoleSettings");
			mappings.Add("CreatedOn", "CreatedOn");
			mappings.Add("CreatedBy", "CreatedBy");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("RowVersion", "RowVersion");
			return ti;
		}

   		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();

		} 

        /// <summary>
        /// Sets the Properties for the table's columns.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

			RoleIDColumn.Caption = "RoleID";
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
	}
}
