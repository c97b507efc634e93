/*
 * A typed DataTable whose rows are DepRoleSetting objects, tied to the System.DepRoleSetting
 * source table through four same-named column mappings. Row creation is overridden to build
 * DepRoleSetting instances. Column properties look each column up by name on first use and keep it
 * in a field. The mapping marks RowVersion as the concurrency column, and InitColumnProperties
 * sets captions through the same column properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable, BindingBrowsable(false)]
	public class DepRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		public DepRoleSettingDataTable() {
		}
		/// <summary>
		/// Deserialization constructor; all state is restored by the base class.
		/// </summary>
		protected DepRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new DepRoleSetting(pRowBuilder);
		}
		protected override Type GetRowType() {
			return typeof(DepRoleSetting);
		}
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		private DataColumn mDepRoleIDColumn;
		public DataColumn DepRoleIDColumn {
			get
			{
			    if (mDepRoleIDColumn != null)
			        return mDepRoleIDColumn;
			    // The looked-up column is kept in the field, so later reads skip the search by
			    // name; a null result is not kept, so the next read searches again.
			    mDepRoleIDColumn = base.GetColumn("DepRoleID", true);
			    return mDepRoleIDColumn;
			}
		}
		private DataColumn mRoleIDColumn;
		public DataColumn RoleIDColumn {
			get
			{
			    if (mRoleIDColumn != null)
			        return mRoleIDColumn;
			    mRoleIDColumn = base.GetColumn("RoleID", true);
			    return mRoleIDColumn;
			}
		}
		private DataColumn mNameColumn;
		public DataColumn NameColumn {
			get
			{
			    if (mNameColumn != null)
			        return mNameColumn;
			    mNameColumn = base.GetColumn("Name", true);
			    return mNameColumn;
			}
		}
		private DataColumn mRowVersionColumn;
		public DataColumn RowVersionColumn {
			get
			{
			    if (mRowVersionColumn != null)
			        return mRowVersionColumn;
			    mRowVersionColumn = base.GetColumn("RowVersion", true);
			    return mRowVersionColumn;
			}
		}
		protected override TableMappingInfo CreateTableMappingInfo() {
			// "*" requests every source column, while only the four mappings below link source
			// names to table columns.
			var vTableMappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName  = "System",
				SourceTableName = "DepRoleSetting",
				ConcurrencyColumnName = "RowVersion",
				SourceColumnNames = "*"
			};
			DataColumnMappingCollection vColumnMappings = vTableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves exactly these four name pairs, whatever the mapping held
			// before.
			vColumnMappings.Clear();
			vColumnMappings.Add("DepRoleID", "DepRoleID");
			vColumnMappings.Add("RoleID", "RoleID");
			vColumnMappings.Add("Name", "Name");
			vColumnMappings.Add("RowVersion", "RowVersion");
			return vTableMappingInfo;
		}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			// Each caption equals its column name; reading these properties also fills their
			// cached column fields.
			this.DepRoleIDColumn.Caption = "DepRoleID";
			this.RoleIDColumn.Caption = "RoleID";
			this.NameColumn.Caption = "Name";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
