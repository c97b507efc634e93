/*
 * Typed DataTable for JobTaskStatusStockHeader rows, mapped to the JobTaskStatusStockHeader table
 * under owner Job in the data source keyed "default". DataTable calls NewRowFromBuilder to make
 * each row, so every row it creates is a JobTaskStatusStockHeader. The row class reads its columns
 * through the lazily cached accessors here. CreateTableMappingInfo maps each of the three columns
 * to a source column of the same name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Runtime.Serialization;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;


    /// <summary>
    ///		Represents the strongly named DataTable class JobTaskStatusStockHeader.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class JobTaskStatusStockHeaderDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
        #region Private Column Members

        /// <summary>
        /// Cached DataColumn objects, filled on first access by the accessors below and reused
        /// afterwards.
        /// </summary>
        private DataColumn mJobTaskStatusStockHeaderIDColumn;
        private DataColumn mJobTaskStatusIDColumn;
        private DataColumn mStockHeaderIDColumn;

        #endregion
        #region Construction

        /// <exclude/>
        public JobTaskStatusStockHeaderDataTable() { }
        /// <exclude/>
        protected JobTaskStatusStockHeaderDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
          System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        // RowBuilder constructor required by DataTable base class				
        /// <exclude/>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // System.Data's row creation path calls this override, which is what makes rows of
            // this table typed as JobTaskStatusStockHeader, the same type GetRowType reports.
            return new JobTaskStatusStockHeader(pRowBuilder);
        }

        // Return strongly typed DataRow class type.
        /// <exclude/>
        protected override Type GetRowType() {
            return typeof(JobTaskStatusStockHeader);
        }
        #endregion
        #region Data Source Information

        /// <summary>
        /// Returns the <see cref="DataSourceAttribute.KeyName"/> of the data source for this table.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }

        #endregion
        #region Strongly Typed Column Accessors

        public DataColumn JobTaskStatusStockHeaderIDColumn {
            get {
                // A non-null cached column is returned at once. A null result from GetColumn is
                // not kept, so the lookup repeats on the next call.
                if (mJobTaskStatusStockHeaderIDColumn != null) return mJobTaskStatusStockHeaderIDColumn;
                mJobTaskStatusStockHeaderIDColumn = GetColumn("JobTaskStatusStockHeaderID", true);
                return mJobTaskStatusStockHeaderIDColumn;
            }
        }

        public DataColumn JobTaskStatusIDColumn {
            get {
                if (mJobTaskStatusIDColumn != null) return mJobTaskStatusIDColumn;
                mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
                return mJobTaskStatusIDColumn;
            }
        }

        public DataColumn StockHeaderIDColumn {
            get {
                if (mStockHeaderIDColumn != null) return mStockHeaderIDColumn;
                mStockHeaderIDColumn = GetColumn("StockHeaderID", true);
                return mStockHeaderIDColumn;
            }
        }

        #endregion
        #region Table Mapping

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            // Owner Job and table name JobTaskStatusStockHeader together name the source table
            // this entity reads and writes.
            tableMappingInfo.SourceOwnerName = "Job";
            tableMappingInfo.SourceTableName = "JobTaskStatusStockHeader";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";

            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Clearing first leaves only the three name-for-name mappings added below. A new
            // column needs a mapping here, an accessor above and a caption in
            // InitColumnProperties.
            columnMappings.Clear();
            columnMappings.Add("JobTaskStatusStockHeaderID", "JobTaskStatusStockHeaderID");
            columnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
            columnMappings.Add("StockHeaderID", "StockHeaderID");

            return tableMappingInfo;
        }

        // Must be overriden to coordinate with any changes to TableMapping made in
        // CreateTableMappingInfo method in a derived class.
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion
        // Column and Relation captions.
        public override void InitColumnProperties() {
            // The base runs first. Reading each accessor here also fills its cached column field
            // before its caption, identical to the column name, is set.
            base.InitColumnProperties();
            this.JobTaskStatusStockHeaderIDColumn.Caption = "JobTaskStatusStockHeaderID";
            this.JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
            this.StockHeaderIDColumn.Caption = "StockHeaderID";
        }
    }
}
