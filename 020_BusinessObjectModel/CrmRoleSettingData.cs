/*
 * Defines a typed DataTable for CrmRoleSetting rows with three columns: CrmRoleID, RoleID and
 * RowVersion. The framework builds rows through NewRowFromBuilder, which returns CrmRoleSetting
 * objects. Each column accessor looks up its DataColumn on first use and keeps it in a field.
 * CreateTableMappingInfo ties the table to the CrmRoleSetting source table under owner System and
 * uses RowVersion as the concurrency column.
 */
using System;
using FensaFen.Persistence;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CrmRoleSettingDataTable
	
	[Serializable]
	[BindingBrowsable(false)]
	public class CrmRoleSettingDataTable: CYRETIXBusinessObjectDataTable, IRdbTable {		private DataColumn mCrmRoleIDColumn;		private DataColumn mRoleIDColumn;		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Initializes a new instance of the <c>CrmRoleSettingDataTable</c> class.
		/// </summary>
		public CrmRoleSettingDataTable() {
		}
	
		/// <summary>
		/// Initializes a new instance of the <c>CrmRoleSettingDataTable</c> class.
		/// </summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected CrmRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){
		}

		/// <summary>
		/// The row returned here must be of the type that GetRowType reports, so the two overrides
		/// have to change together.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new CrmRoleSetting(pRowBuilder);
		}
	
		protected override Type GetRowType() {
			return typeof(CrmRoleSetting);
		}

		/// <summary>
		/// Names the data source this table maps to.
		/// </summary>
		public override string  DataSourceKeyName {
			get {
				return "default";
			}
		}
	
		#region CrmRoleID
		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>CrmRoleID</c> column.
		/// </summary>
		public DataColumn CrmRoleIDColumn {
			// The first call fetches the column by name and caches it; later calls return the
			// cached field.
			get {
				if (mCrmRoleIDColumn != null) return mCrmRoleIDColumn;
				mCrmRoleIDColumn = GetColumn("CrmRoleID", true);
				return mCrmRoleIDColumn;
			}
		}
		#endregion
	
		#region RoleID
		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RoleID</c> column.
		/// </summary>
		public DataColumn RoleIDColumn {
			get {
				if (mRoleIDColumn != null) return mRoleIDColumn;
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}
		#endregion
	
		#region RowVersion
		/// <summary>
		/// Gets the <c>DataColumn</c> object for the <c>RowVersion</c> column.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion
		/// <summary>
		/// Clearing the mappings first leaves only the three name-to-name mappings added below. For
		/// example, "RoleID" maps to the source column "RoleID".
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
			tableMapping.SourceOwnerName = "System";
			tableMapping.SourceTableName = "CrmRoleSetting";
			tableMapping.ConcurrencyColumnName = "RowVersion";
			tableMapping.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
			columnMappings.Clear();

			columnMappings.Add("CrmRoleID", "CrmRoleID");
			columnMappings.Add("RoleID", "RoleID");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMapping;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

	
		/// <summary>
		/// The base setup runs before the captions are set. Each caption repeats its column name.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			CrmRoleIDColumn.Caption = "CrmRoleID";
			RoleIDColumn.Caption = "RoleID";
			RowVersionColumn.Caption = "RowVersion";
		}
	}
	#endregion
}
