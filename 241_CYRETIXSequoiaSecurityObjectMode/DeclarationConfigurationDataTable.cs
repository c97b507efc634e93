/*
 * Defines the DataTable behind DeclarationConfiguration rows and maps it to the
 * DeclarationConfiguration table under owner "Declaration" in the data source keyed "default". New
 * rows come from NewRowFromBuilder as DeclarationConfiguration objects. Its four columns are
 * fetched by name on first access and then cached. The mapping info maps each source column to a
 * DataTable column of the same name and names RowVersion as the concurrency column.
 * UpdateTableMappingInfo then makes every update write RowVersion as RowVersion + 1.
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
    public class DeclarationConfigurationDataTable : CyretixBusinessObjectDataTable, IRdbTable
    {
        public DeclarationConfigurationDataTable()
        {
        }

        /// <summary>
        /// Deserialization constructor for this [Serializable] table; it hands the serialized state
        /// to the base table.
        /// </summary>
        protected DeclarationConfigurationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// The DataTable calls this for each new row, so every row in this table is a
        /// DeclarationConfiguration.
        /// </summary>
        override protected DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new DeclarationConfiguration(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder builds.
        /// </summary>
        override protected Type GetRowType()
        {
            return typeof(DeclarationConfiguration);
        }

        public override string DataSourceKeyName { get { return "default"; } }

        private DataColumn mDeclarationConfigurationIDColumn;
        /// <summary>
        /// The first access looks the column up by name and caches it; later accesses return the
        /// cached column, so the name must match the mapping below.
        /// </summary>
        public DataColumn DeclarationConfigurationIDColumn
        {
            get
            {
                if (this.mDeclarationConfigurationIDColumn == null)
                {
                    this.mDeclarationConfigurationIDColumn = this.GetColumn("DeclarationConfigurationID", true);
                }
                return this.mDeclarationConfigurationIDColumn;
            }
        }

        private DataColumn mUseItemFavouritesColumn;
        public DataColumn UseItemFavouritesColumn
        {
            get
            {
                if (this.mUseItemFavouritesColumn == null)
                {
                    this.mUseItemFavouritesColumn = this.GetColumn("UseItemFavourites", true);
                }
                return this.mUseItemFavouritesColumn;
            }
        }

        private DataColumn mCfspStartDateColumn;
        public DataColumn CfspStartDateColumn
        {
            get
            {
                if (this.mCfspStartDateColumn == null)
                {
                    this.mCfspStartDateColumn = this.GetColumn("CfspStartDate", true);
                }
                return this.mCfspStartDateColumn;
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
                SourceOwnerName = "Declaration",
                SourceTableName = "DeclarationConfiguration"
            };

            // RowVersion is the concurrency column, and UpdateTableMappingInfo also raises it on
            // each update.
            mappingInfo.ConcurrencyColumnName = "RowVersion";


            mappingInfo.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection colMap = mappingInfo.TableMapping.ColumnMappings;
            // Any existing mappings are cleared first, so only the four same-name mappings below
            // remain.
            colMap.Clear();
            colMap.Add("DeclarationConfigurationID", "DeclarationConfigurationID");
            colMap.Add("UseItemFavourites", "UseItemFavourites");
            colMap.Add("CfspStartDate", "CfspStartDate");
            colMap.Add("RowVersion", "RowVersion");
            return mappingInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            // Set after the base setup has run; for a row stored with RowVersion 7, the update
            // writes 8.
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
        }

        public override void InitColumnProperties()
        {
            // Base column setup runs first; each caption is then set to the column's own name.
            base.InitColumnProperties();
            DeclarationConfigurationIDColumn.Caption = "DeclarationConfigurationID";
            UseItemFavouritesColumn.Caption = "UseItemFavourites";
            CfspStartDateColumn.Caption = "CfspStartDate";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
