namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Data;
    using System.Data.Common;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// Description for JobTaskDataTable.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class JobTaskDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mJobTaskIDColumn;
        private DataColumn mTaskNameColumn;
        private DataColumn mTaskKeyColumn;
        private DataColumn mDefaultDisplayLocationColumn;

        /// <summary>
        /// Initializes a new instance of the JobTaskDataTable class.
        /// </summary>
        public JobTaskDataTable() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the JobTaskDataTable class.
        /// </summary>
        protected JobTaskDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext)
        {
        }

        #region Virtual overrides
        /// <summary>
        /// Create a new DataRow bound to this DataTable using the supplied DataRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder that is used to create a new row.</param>
        /// <returns>A new JobTask bound to that DataRowBuilder.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new JobTask(pRowBuilder);
        }
        
        /// <summary>
        /// Get the typed DataRow associated with this table.
        /// </summary>
        /// <returns>Type of JobTask</returns>
        protected override System.Type GetRowType()
        {
            return typeof(JobTask);
        }
        #endregion
        
        #region DataSourceKeyName
        /// <summary>
        /// The DataSourceKeyName for JobTaskDataTable.
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }
        #endregion

        #region JobTaskIDColumn
        /// <summary>
        /// The underlying DataColumn for the JobTaskID property.
        /// </summary>
        public DataColumn JobTaskIDColumn
        {
            get
            {
                if (this.mJobTaskIDColumn != null)
                    return this.mJobTaskIDColumn;
                else
                {
                    this.mJobTaskIDColumn = base.GetColumn("JobTaskID", true);
                    return this.mJobTaskIDColumn;
                }
            }
        }

        #endregion

        #region TaskNameColumn
        /// <summary>
        /// The underlying DataColumn for the TaskName property.
        /// </summary>
        public DataColumn TaskNameColumn
        {
            get
            {
                if (this.mTaskNameColumn != null)
                    return this.mTaskNameColumn;
                else
                {
                    this.mTaskNameColumn = base.GetColumn("TaskName", true);
                    return this.mTaskNameColumn;
                }
            }
        }

        #endregion

        #region TaskKeyColumn
        /// <summary>
        /// The underlying DataColumn for the TaskKey property.
        /// </summary>
        public DataColumn TaskKeyColumn
        {
            get
            {
                if (this.mTaskKeyColumn != null)
                    return this.mTaskKeyColumn;
                else
                {
                    this.mTaskKeyColumn = base.GetColumn("TaskKey", true);
                    return this.mTaskKeyColumn;
                }
            }
        }

        #endregion

        #region DefaultDisplayLocationColumn
        /// <summary>
        /// The underlying DataColumn for the DefaultDisplayLocation property.
        /// </summary>
        public DataColumn DefaultDisplayLocationColumn
        {
            get
            {
                if (this.mDefaultDisplayLocationColumn != null)
                    return this.mDefaultDisplayLocationColumn;
                else
                {
                    this.mDefaultDisplayLocationColumn = base.GetColumn("DefaultDisplayLocation", true);
                    return this.mDefaultDisplayLocationColumn;
                }
            }
        }

        #endregion

        #region TableMappingInfo
        /// <summary>
        /// Create the TableMappingInfo for JobTask.
        /// </summary>
        /// <returns></returns>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);

            // mapping info for default (no name) data source
            
            tableMappingInfo.SourceOwnerName = "Job";
            tableMappingInfo.SourceTableName = "JobTask";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection dataColumnMappings0 = tableMappingInfo.TableMapping.ColumnMappings;
            dataColumnMappings0.Clear();
            dataColumnMappings0.Add("JobTaskID", "JobTaskID");
            dataColumnMappings0.Add("TaskName", "TaskName");
            dataColumnMappings0.Add("TaskKey", "TaskKey");
            dataColumnMappings0.Add("DefaultDisplayLocation", "DefaultDisplayLocation");

            return tableMappingInfo;
        }
        /// <summary>
        /// Update the TableMappingInfo for JobTask.
        /// </summary>
        /// <returns></returns>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }        
        #endregion
        
        #region InitColumnProperties
        /// <summary>
        /// Initialize the caption on entity columns.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            this.JobTaskIDColumn.Caption = "JobTaskID";
            this.TaskNameColumn.Caption = "TaskName";
            this.TaskKeyColumn.Caption = "TaskKey";
            this.DefaultDisplayLocationColumn.Caption = "DefaultDisplayLocation";
        }
        #endregion
    }
}
