/*
 * Defines the DataTable behind DepRoleBadge rows and maps it to the DepRoleBadge table under owner
 * "System" in the data source keyed "default". Each row links a DepRoleID to a BadgeID under its
 * own DepRoleBadgeID. The four columns are fetched by name on first access and cached. The mapping
 * maps each source column to a same-named DataTable column and names RowVersion as the concurrency
 * column. Unlike DeclarationConfigurationDataTable, this table sets no update expression for
 * RowVersion.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    [BindingBrowsable(false)]
    public class DepRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable
    {
        public DepRoleBadgeDataTable()
        {
        }

        /// <summary>
        /// Deserialization constructor for this [Serializable] table; it passes the serialized
        /// state to the base table.
        /// </summary>
        protected DepRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// The DataTable calls this for each new row, so every row in this table is a DepRoleBadge.
        /// </summary>
        override protected DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new DepRoleBadge(pRowBuilder);
        }

        /// <summary>
        /// Must match the type that NewRowFromBuilder builds.
        /// </summary>
        override protected Type GetRowType()
        {
            return typeof(DepRoleBadge);
        }

        public override string DataSourceKeyName { get { return "default"; } }

        private DataColumn mDepRoleBadgeIDColumn;
        /// <summary>
        /// Looked up by name on first access and then cached; the name has to match the column
        /// mapping below.
        /// </summary>
        public DataColumn DepRoleBadgeIDColumn
        {
            get
            {
                if (this.mDepRoleBadgeIDColumn == null)
                {
                    this.mDepRoleBadgeIDColumn = this.GetColumn("DepRoleBadgeID", true);
                }
                return this.mDepRoleBadgeIDColumn;
            }
        }

        private DataColumn mDepRoleIDColumn;
        public DataColumn DepRoleIDColumn
        {
            get
            {
                if (this.mDepRoleIDColumn == null)
                {
                    this.mDepRoleIDColumn = this.GetColumn("DepRoleID", true);
                }
                return this.mDepRoleIDColumn;
            }
        }

        private DataColumn mBadgeIDColumn;
        public DataColumn BadgeIDColumn
        {
            get
            {
                if (this.mBadgeIDColumn == null)
                {
                    this.mBadgeIDColumn = this.GetColumn("BadgeID", true);
                }
                return this.mBadgeIDColumn;
            }
        }

        private DataColumn mRowVersionColumn;
        public DataColumn RowVersionColumn
        {
            get
            {
                if (this.mRowVersionColumn == null)
                {
                    this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                }
                return this.mRowVersionColumn;
            }
        }

        // TableMappingInfo
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = "System",
                SourceTableName = "DepRoleBadge"
            };

            // RowVersion is named as the concurrency column here.
            mappingInfo.ConcurrencyColumnName = "RowVersion";


            mappingInfo.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection colMap = mappingInfo.TableMapping.ColumnMappings;
            // Clearing first leaves only the four same-name mappings added below.
            colMap.Clear();
            colMap.Add("DepRoleBadgeID", "DepRoleBadgeID");
            colMap.Add("DepRoleID", "DepRoleID");
            colMap.Add("BadgeID", "BadgeID");
            colMap.Add("RowVersion", "RowVersion");
            return mappingInfo;
        }

        /// <summary>
        /// Adds nothing to the base setup, so no ColumnUpdateMap entry for RowVersion is set here.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties()
        {
            // Base column setup runs before the captions are set to the column names.
            base.InitColumnProperties();
            DepRoleBadgeIDColumn.Caption = "DepRoleBadgeID";
            DepRoleIDColumn.Caption = "DepRoleID";
            BadgeIDColumn.Caption = "BadgeID";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
