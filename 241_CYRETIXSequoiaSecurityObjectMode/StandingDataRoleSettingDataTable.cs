/*
 * Typed DataTable for standing data role settings, whose NewRowFromBuilder and GetRowType make
 * every row a StandingDataRoleSetting. Column properties look up their DataColumn by name on first
 * use and cache it in a field. CreateTableMappingInfo binds the table to the
 * System.StandingDataRoleSetting source with RowVersion as the concurrency column and one-to-one
 * names for four columns. InitColumnProperties sets captions after base initialisation.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using FensaFen.Util;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Persistence;
	using System.Data.Common;

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class StandingDataRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {

		private DataColumn mStandingDataRoleIDColumn;

		private DataColumn mRoleIDColumn;

		private DataColumn mNameColumn;

		private DataColumn mRowVersionColumn;

        public StandingDataRoleSettingDataTable() {
		}

		protected StandingDataRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) :
			base(pInfo, pContext) {
		}


		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new StandingDataRoleSetting(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(StandingDataRoleSetting);
		}

		#region Column accessors

		public DataColumn StandingDataRoleIDColumn {
			get {
				// Lazy lookup: the column is fetched on first use and cached in its field. The
				// field is never reset in this class, so later reads return the same object even
				// if the table's columns are replaced. The other three accessors follow the same
				// pattern.
				if ((mStandingDataRoleIDColumn != null)) {
					return mStandingDataRoleIDColumn;
				}
				mStandingDataRoleIDColumn = GetColumn("StandingDataRoleID", true);
				return mStandingDataRoleIDColumn;
			}
		}

		public DataColumn RoleIDColumn {
			get {
				if ((mRoleIDColumn != null)) {
					return mRoleIDColumn;
				}
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}

		public DataColumn NameColumn {
			get {
				if ((mNameColumn != null)) {
					return mNameColumn;
				}
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}

		public DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion

		protected override TableMappingInfo CreateTableMappingInfo() {
			// Maps the table to owner System and table StandingDataRoleSetting, with all source
			// columns selected.
			var mappingInfo = new RdbTableMappingInfo(this) {SourceOwnerName="System", SourceTableName="StandingDataRoleSetting"};
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			mappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
			// Clearing first drops any existing mappings, so exactly these four identical name
			// pairs remain.
			mappings.Clear();
			mappings.Add("StandingDataRoleID", "StandingDataRoleID");
			mappings.Add("RoleID", "RoleID");
			mappings.Add("Name", "Name");
			mappings.Add("RowVersion", "RowVersion");
			return mappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}


        /// <summary>
        /// Base initialisation runs first. Each caption repeats its column name, and reading each
        /// column property here also fills its cache field.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.StandingDataRoleIDColumn.Caption = "StandingDataRoleID";
			this.RoleIDColumn.Caption = "RoleID";
            this.NameColumn.Caption = "Name";
            this.RowVersionColumn.Caption = "RowVersion";
        }
    }
}
