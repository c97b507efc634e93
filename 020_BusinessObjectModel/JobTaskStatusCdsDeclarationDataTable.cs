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
    public class JobTaskStatusCdsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private System.Data.DataColumn mJobTaskStatusCdsDeclarationIDColumn;
        private System.Data.DataColumn mJobTaskStatusIDColumn;
        private System.Data.DataColumn mCdsDeclarationIDColumn;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTaskStatusCdsDeclarationDataTable"/> class.
        /// </summary>
        public JobTaskStatusCdsDeclarationDataTable() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobTaskStatusCdsDeclarationDataTable"/> class.
        /// </summary>
        /// <remarks>
        /// This constructor is used during .NET serialization.
        /// </remarks>
        protected JobTaskStatusCdsDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// When implementedin a derived class, creates a new row from an existing row builder.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new JobTaskStatusCdsDeclaration(pRowBuilder);
        }

        protected override System.Type GetRowType()
        {
            return typeof(JobTaskStatusCdsDeclaration);
        }

        public override String DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>Gets the JobTaskStatusCdsDeclarationID column.</summary>
        public System.Data.DataColumn JobTaskStatusCdsDeclarationIDColumn
        {
            get
            {
                if ((mJobTaskStatusCdsDeclarationIDColumn != null))
                {
                    return mJobTaskStatusCdsDeclarationIDColumn;
                }
                mJobTaskStatusCdsDeclarationIDColumn = base.GetColumn("JobTaskStatusCdsDeclarationID", true);
                return mJobTaskStatusCdsDeclarationIDColumn;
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

        /// <summary>Gets the CdsDeclarationID column.</summary>
        public System.Data.DataColumn CdsDeclarationIDColumn
        {
            get
            {
                if ((mCdsDeclarationIDColumn != null))
                {
                    return mCdsDeclarationIDColumn;
                }
                mCdsDeclarationIDColumn = base.GetColumn("CdsDeclarationID", true);
                return mCdsDeclarationIDColumn;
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
            tableMappingInfo.SourceTableName = "JobTaskStatusCdsDeclaration";
            tableMappingInfo.ConcurrencyColumnName = "";

            // Note: use "*" to specify all Columns in the source table and "" to specify none.
        tableMappingInfo.SourceColumnNames ="*";

            // Add Column Mappings
            DataColumnMappingCollection dataColumnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            dataColumnMappings.Clear();
            dataColumnMappings.Add("JobTaskStatusCdsDeclarationID", "JobTaskStatusCdsDeclarationID");
            dataColumnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
            dataColumnMappings.Add("CdsDeclarationID", "CdsDeclarationID");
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
            JobTaskStatusCdsDeclarationIDColumn.Caption = "JobTaskStatusCdsDeclarationID";
            JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
            CdsDeclarationIDColumn.Caption = "CdsDeclarationID";
        }
    }
    // ************** END CLASS DEFINITION  ********************
}
