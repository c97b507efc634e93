using System;
using System.Data;
using System.Runtime.Serialization;
using System.Data.Common;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]
    [BindingBrowsable(false)]
    public class JobTaskStatusCdsOfflineExportDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private System.Data.DataColumn mJobTaskStatusCdsOfflineExportIDColumn;
        private System.Data.DataColumn mJobTaskStatusIDColumn;
        private System.Data.DataColumn mCdsOfflineExportDeclarationIDColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTaskStatusCdsOfflineExportDataTable"/> class.
        /// </summary>
        public JobTaskStatusCdsOfflineExportDataTable() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTaskStatusCdsOfflineExportDataTable"/> class.
        /// </summary>
        /// <remarks>
        /// This constructor is used during .NET serialization.
        /// </remarks>
        protected JobTaskStatusCdsOfflineExportDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// When implementedin a derived class, creates a new row from an existing row builder.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new JobTaskStatusCdsOfflineExport(pRowBuilder);
        }

        protected override System.Type GetRowType()
        {
            return typeof(JobTaskStatusCdsOfflineExport);
        }

        public override String DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>Gets the JobTaskStatusCdsOfflineExportID column.</summary>
        public System.Data.DataColumn JobTaskStatusCdsOfflineExportIDColumn
        {
            get
            {
                if ((mJobTaskStatusCdsOfflineExportIDColumn != null))
                {
                    return mJobTaskStatusCdsOfflineExportIDColumn;
                }
                mJobTaskStatusCdsOfflineExportIDColumn = base.GetColumn("JobTaskStatusCdsOfflineExportID", true);
                return mJobTaskStatusCdsOfflineExportIDColumn;
            }
        }

        /// <summary>Gets the JobTaskStatusID column.</summary>
        public System.Data.DataColumn JobTaskStatusIDColumn
        {
            get
            {
                if ((mJobTaskStatusIDColumn != null))
                {
                    return mJobTaskStatusIDColumn;
                }
                mJobTaskStatusIDColumn = base.GetColumn("JobTaskStatusID", true);
                return mJobTaskStatusIDColumn;
            }
        }

        /// <summary>Gets the CdsOfflineExportDeclarationID column.</summary>
        public System.Data.DataColumn CdsOfflineExportDeclarationIDColumn
        {
            get
            {
                if ((mCdsOfflineExportDeclarationIDColumn != null))
                {
                    return mCdsOfflineExportDeclarationIDColumn;
                }
                mCdsOfflineExportDeclarationIDColumn = base.GetColumn("CdsOfflineExportDeclarationID", true);
                return mCdsOfflineExportDeclarationIDColumn;
            }
        }


        /// <summary>
        /// Configures a new <see cref="TableMappingInfo"/> that describes how the default query 
        /// strategy is to be applied to this table. This method is called for you by <see cref="UpdateTableMappingInfo"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="TableMappingInfo"/>.</returns>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Job";
            tableMappingInfo.SourceTableName = "JobTaskStatusCdsOfflineExport";
            tableMappingInfo.ConcurrencyColumnName = "";

            // Note: use "*" to specify all Columns in the source table and "" to specify none.
        tableMappingInfo.SourceColumnNames ="*";

            // Add Column Mappings
            DataColumnMappingCollection dataColumnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            dataColumnMappings.Clear();
            dataColumnMappings.Add("JobTaskStatusCdsOfflineExportID", "JobTaskStatusCdsOfflineExportID");
            dataColumnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
            dataColumnMappings.Add("CdsOfflineExportDeclarationID", "CdsOfflineExportDeclarationID");
             return tableMappingInfo;
        }
        /// <summary>
        /// Applies the service oriented architecture (SOA) object level query strategy to the <c>TableMappingInfo</c> 
        /// so that this query strategy takes precedence over the default strategy.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();

        }

        /// <summary>Initializes userAttibutes and displayProperties, and updates columns.</summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            JobTaskStatusCdsOfflineExportIDColumn.Caption = "JobTaskStatusCdsOfflineExportID";
            JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
            CdsOfflineExportDeclarationIDColumn.Caption = "CdsOfflineExportDeclarationID";
        }
    }
    // ************** END CLASS DEFINITION  ********************
}
