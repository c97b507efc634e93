/*
 * Typed DataTable for the setting rows. It makes each new row a CfspControlRoleSetting, finds its
 * seven columns by name on first use and keeps them in fields. It also describes how the table
 * maps onto the System.CfspControlRoleSetting source table, with owner, table name, RowVersion as
 * the concurrency column and one same-name mapping per column. InitColumnProperties then gives
 * each column a caption equal to its name, which fills every cached field along the way.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	[BindingBrowsable(false)]
	public class CfspControlRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// Cached column references; null means a column has not yet been looked up, and nothing in
        /// this class resets a field once it is set.
        /// </summary>
        private DataColumn mCfspControlRoleIDColumn;
        private DataColumn mRoleIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mNameColumn;
        private DataColumn mAuthorisedForImportCFSPColumn;
        private DataColumn mAutoPrintCfspRevenueReportColumn;
        private DataColumn mRowVersionColumn;

        /// <exclude/>
		public CfspControlRoleSettingDataTable() {
		}

		/// <exclude/>
		protected CfspControlRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		/// <exclude/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// ADO.NET calls this whenever the table builds a row, so every row of this table is a
			// CfspControlRoleSetting.
			return new CfspControlRoleSetting(pRowBuilder);
		}

		/// <exclude/>
		protected override Type GetRowType() {
			// This must name the same type that NewRowFromBuilder creates.
			return typeof(CfspControlRoleSetting);
		}

		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

        public DataColumn CfspControlRoleIDColumn
        {
            get
            {
                // The first access calls GetColumn and stores the result, and later accesses
                // return the stored column. After deserialization the fields start null again,
                // because the serialization constructor sets none of them.
                if (mCfspControlRoleIDColumn != null) return mCfspControlRoleIDColumn;
                mCfspControlRoleIDColumn = GetColumn("CfspControlRoleID", true);
                return mCfspControlRoleIDColumn;
            }
        }

        public DataColumn RoleIDColumn
        {
            get
            {
                if (mRoleIDColumn != null) return mRoleIDColumn;
                mRoleIDColumn = GetColumn("RoleID", true);
                return mRoleIDColumn;
            }
        }

        public DataColumn BadgeIDColumn
        {
            get
            {
                if (mBadgeIDColumn != null) return mBadgeIDColumn;
                mBadgeIDColumn = GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }

        public DataColumn NameColumn
        {
            get
            {
                if (mNameColumn != null) return mNameColumn;
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
            }
        }

        public DataColumn AuthorisedForImportCFSPColumn
        {
            get
            {
                if (mAuthorisedForImportCFSPColumn != null) return mAuthorisedForImportCFSPColumn;
                mAuthorisedForImportCFSPColumn = GetColumn("AuthorisedForImportCFSP", true);
                return mAuthorisedForImportCFSPColumn;
            }
        }

        public DataColumn AutoPrintCfspRevenueReportColumn
        {
            get
            {
                if (mAutoPrintCfspRevenueReportColumn != null) return mAutoPrintCfspRevenueReportColumn;
                mAutoPrintCfspRevenueReportColumn = GetColumn("AutoPrintCfspRevenueReport", true);
                return mAutoPrintCfspRevenueReportColumn;
            }
        }

        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

		protected override TableMappingInfo CreateTableMappingInfo() {
			var rdbInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "System",
				SourceTableName = "CfspControlRoleSetting",
			};

			// RowVersion is the concurrency column, the same column that has its own cached
			// DataColumn above.
			rdbInfo.ConcurrencyColumnName = "RowVersion";
			rdbInfo.SourceColumnNames = "*";

			var columnMappings = rdbInfo.TableMapping.ColumnMappings;
			// Clears any mappings the new TableMapping already holds, so that exactly the seven
			// pairs below remain.
			columnMappings.Clear();

			// Each pair maps a source column to a DataSet column of the same name; renaming either
			// side means changing the pair and the GetColumn name above together.
			columnMappings.Add("CfspControlRoleID", "CfspControlRoleID");
			columnMappings.Add("RoleID", "RoleID");
			columnMappings.Add("BadgeID", "BadgeID");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("AuthorisedForImportCFSP", "AuthorisedForImportCFSP");
			columnMappings.Add("AutoPrintCfspRevenueReport", "AutoPrintCfspRevenueReport");
			columnMappings.Add("RowVersion", "RowVersion");

			return rdbInfo;
		}

		protected override void UpdateTableMappingInfo() {
			// Only defers to the base implementation.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// The base setup runs first. Each caption assignment then reads a column property,
			// which triggers its lazy lookup, so afterwards all seven fields are filled.
			base.InitColumnProperties();
			CfspControlRoleIDColumn.Caption = "CfspControlRoleID";
			RoleIDColumn.Caption = "RoleID";
			BadgeIDColumn.Caption = "BadgeID";
			NameColumn.Caption = "Name";
			AuthorisedForImportCFSPColumn.Caption = "AuthorisedForImportCFSP";
			AutoPrintCfspRevenueReportColumn.Caption = "AutoPrintCfspRevenueReport";
			RowVersionColumn.Caption = "RowVersion";
        }
    }
}
