/*
 * Defines a typed data table whose rows are JobTaskStatus objects and maps it to the relational
 * source table "JobTaskStatus" under owner "Job". Rows created through the table come from
 * NewRowFromBuilder, and GetRowType reports the same row type. Column accessors look each column
 * up by name on first use and cache it in a private field. The mapping info names RowVersion as
 * the concurrency column, and UpdateTableMappingInfo gives that column an update expression that
 * adds one to it. InitColumnProperties runs the base setup first and then sets every column's
 * caption to its column name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;
    using FensaFen.Util;

    #region A. JobTaskStatusDataTable
    /// <summary>
    /// Represents a strongly named <see cref="DataTable"/> class.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class JobTaskStatusDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {

        #region Public Constructors

        /// <summary>
        /// Resolves no columns here; each typed accessor fetches its column the first time it is
        /// read.
        /// </summary>
        public JobTaskStatusDataTable() {
        }

        /// <summary>
        /// Deserialization constructor required by the Serializable attribute; all state is
        /// restored by the base class. The cached column fields are not set here, so they start
        /// null and are looked up again on first access.
        /// </summary>
        protected JobTaskStatusDataTable(SerializationInfo pInfo, StreamingContext pContext)
          : base(pInfo, pContext) {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Every row the table creates becomes a JobTaskStatus built from the supplied builder;
        /// this must stay in step with GetRowType.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new JobTaskStatus(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, or the reported row type will
        /// not match the rows that are actually built.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(JobTaskStatus);
        }
        /// <summary>
        /// Returns the constant "default" for every instance; nothing in this class changes it.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
              return "default";
            }
        }

        #endregion

        #region Typed Columns
        /// <summary>
        /// Cached column references, each null until its accessor first runs.
        /// </summary>
        private DataColumn mJobTaskStatusIDColumn;
        private DataColumn mJobHeaderIDColumn;
        private DataColumn mJobTaskIDColumn;
        private DataColumn mDisplayOrderColumn;
        private DataColumn mIsCompletedColumn;
        private DataColumn mCompletedOnColumn;
        private DataColumn mCompletedByColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// All thirteen accessors follow one pattern: return the cached field if it is set,
        /// otherwise call GetColumn with the column name and true, store the result and return it.
        /// If the lookup gives null, the next read repeats it.
        /// </summary>
        public DataColumn JobTaskStatusIDColumn
        {
            get {
                if (mJobTaskStatusIDColumn != null)
                    return mJobTaskStatusIDColumn;
                // The name string must match the one used in CreateTableMappingInfo and
                // InitColumnProperties, or the accessor and the mapping will refer to different
                // columns.
                mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
                return mJobTaskStatusIDColumn;
            }
        }

        public DataColumn JobHeaderIDColumn
        {
            get {
                if (mJobHeaderIDColumn != null)
                    return mJobHeaderIDColumn;
                mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
                return mJobHeaderIDColumn;
            }
        }

        public DataColumn JobTaskIDColumn
        {
            get {
                if (mJobTaskIDColumn != null)
                    return mJobTaskIDColumn;
                mJobTaskIDColumn = GetColumn("JobTaskID", true);
                return mJobTaskIDColumn;
            }
        }

        public DataColumn DisplayOrderColumn
        {
            get {
                if (mDisplayOrderColumn != null)
                    return mDisplayOrderColumn;
                mDisplayOrderColumn = GetColumn("DisplayOrder", true);
                return mDisplayOrderColumn;
            }
        }

        public DataColumn IsCompletedColumn
        {
            get {
                if (mIsCompletedColumn != null)
                    return mIsCompletedColumn;
                mIsCompletedColumn = GetColumn("IsCompleted", true);
                return mIsCompletedColumn;
            }
        }

        public DataColumn CompletedOnColumn
        {
            get {
                if (mCompletedOnColumn != null)
                    return mCompletedOnColumn;
                mCompletedOnColumn = GetColumn("CompletedOn", true);
                return mCompletedOnColumn;
            }
        }

        public DataColumn CompletedByColumn
        {
            get {
                if (mCompletedByColumn != null)
                    return mCompletedByColumn;
                mCompletedByColumn = GetColumn("CompletedBy", true);
                return mCompletedByColumn;
            }
        }

        public DataColumn IsDeletedColumn
        {
            get {
                if (mIsDeletedColumn != null)
                    return mIsDeletedColumn;
                mIsDeletedColumn = GetColumn("IsDeleted", true);
                return mIsDeletedColumn;
            }
        }

        public DataColumn CreatedOnColumn
        {
            get {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }

        public DataColumn CreatedByColumn
        {
            get {
                if (mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }

        public DataColumn ModifiedOnColumn
        {
            get {
                if (mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }

        public DataColumn ModifiedByColumn
        {
            get {
                if (mModifiedByColumn != null)
                    return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }

        public DataColumn RowVersionColumn
        {
            get {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion

        /// <summary>
        /// Maps the table to owner "Job" and source table "JobTaskStatus", with each of the
        /// thirteen columns mapped to a source column of the same name. Adding a column means
        /// adding a mapping line here, a field with an accessor, and a caption line.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
                var result = new RdbTableMappingInfo(this) {SourceOwnerName = "Job", SourceTableName = "JobTaskStatus"};
                // Names RowVersion as the concurrency column; it pairs with the increment
                // expression set in UpdateTableMappingInfo.
                result.ConcurrencyColumnName = "RowVersion";
                result.SourceColumnNames = "*";
                DataColumnMappingCollection columnMap = result.TableMapping.ColumnMappings;
                // Clearing first leaves the thirteen entries below as the only column mappings,
                // whatever the constructor may have added to the collection.
                columnMap.Clear();
                    columnMap.Add("JobTaskStatusID", "JobTaskStatusID");
                    columnMap.Add("JobHeaderID", "JobHeaderID");
                    columnMap.Add("JobTaskID", "JobTaskID");
                    columnMap.Add("DisplayOrder", "DisplayOrder");
                    columnMap.Add("IsCompleted", "IsCompleted");
                    columnMap.Add("CompletedOn", "CompletedOn");
                    columnMap.Add("CompletedBy", "CompletedBy");
                    columnMap.Add("IsDeleted", "IsDeleted");
                    columnMap.Add("CreatedOn", "CreatedOn");
                    columnMap.Add("CreatedBy", "CreatedBy");
                    columnMap.Add("ModifiedOn", "ModifiedOn");
                    columnMap.Add("ModifiedBy", "ModifiedBy");
                    columnMap.Add("RowVersion", "RowVersion");
                return result;
        }
        /// <summary>
        /// Calls the base first so its entries exist, then overwrites the RowVersion entry; running
        /// in the opposite order would let the base replace it. The expression "RowVersion+1"
        /// writes one more than the stored value, so a row stored with RowVersion 4 is saved as 5.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }
        /// <summary>
        /// Calls the base setup before setting captions. Reading each accessor here also resolves
        /// and caches every column, and each caption is set equal to its column name.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
            JobHeaderIDColumn.Caption = "JobHeaderID";
            JobTaskIDColumn.Caption = "JobTaskID";
            DisplayOrderColumn.Caption = "DisplayOrder";
            IsCompletedColumn.Caption = "IsCompleted";
            CompletedOnColumn.Caption = "CompletedOn";
            CompletedByColumn.Caption = "CompletedBy";
            IsDeletedColumn.Caption = "IsDeleted";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
    #endregion
}
