/*
 * Typed DataTable for JobTaskStatusDeclaration rows. It builds a JobTaskStatusDeclaration for each
 * new row and caches its four column objects on first use, which the entity's accessors reach
 * through TypedTable. Its mapping ties the table to source table JobTaskStatusDeclaration under
 * owner Job on the data source keyed "default". InitColumnProperties captions each column once the
 * base initialisation has run.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;
    using FensaFen.Util;

    /// <summary>
    /// This class holds the <see cref="JobTaskStatusDeclaration"/> objects.
    /// </summary>
    /// <remarks>JobTaskStatusDeclarationDataTable extends Devforce
    /// <see cref="EntityTable">EntityTable</see>  and can contain 
    /// <see cref="JobTaskStatusDeclarationDataRow"/> entities.
    /// </remarks>
    [Serializable()]
    [BindingBrowsable(false)]
    public class JobTaskStatusDeclarationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Column caches, each null until its property first finds the column and afterwards
        /// reused.
        /// </summary>
        private DataColumn mJobTaskStatusDeclarationIDColumn;
        private DataColumn mJobTaskStatusIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mIsDeletedColumn;
        #region Constructors

        public JobTaskStatusDeclarationDataTable() {
        }

        protected JobTaskStatusDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #endregion // Constructors
        #region DataTable Miscellaneous Methods

        /// <summary>
        /// Every row created by this table is a JobTaskStatusDeclaration, which the entity's
        /// TypedTable cast and accessors depend on. GetRowType names the same type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new JobTaskStatusDeclaration(pRowBuilder);
        }
        protected override System.Type GetRowType() {
            return typeof(JobTaskStatusDeclaration);
        }
        #endregion // DataTable Miscellaneous Methods

        #region DataSource

		/// <summary>
		/// Same data source key as the other tables shown here.
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		#endregion // DataSource

        #region Columns

        public DataColumn JobTaskStatusDeclarationIDColumn {
            get {
                if (mJobTaskStatusDeclarationIDColumn != null) return mJobTaskStatusDeclarationIDColumn;
                // A failed lookup returning null leaves the cache empty, so the next access tries
                // again.
                mJobTaskStatusDeclarationIDColumn = GetColumn("JobTaskStatusDeclarationID", true);
                return mJobTaskStatusDeclarationIDColumn;
            }
        }
        public DataColumn JobTaskStatusIDColumn {
            get {
                if (mJobTaskStatusIDColumn != null) return mJobTaskStatusIDColumn;
                mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
                return mJobTaskStatusIDColumn;
            }
        }
        public DataColumn DeclarationIDColumn {
            get {
                if (mDeclarationIDColumn != null) return mDeclarationIDColumn;
                mDeclarationIDColumn = GetColumn("DeclarationID", true);
                return mDeclarationIDColumn;
            }
        }
        public DataColumn IsDeletedColumn {
            get {
                if (mIsDeletedColumn != null) return mIsDeletedColumn;
                mIsDeletedColumn = GetColumn("IsDeleted", true);
                return mIsDeletedColumn;
            }
        }
        #endregion // Columns
        #region TableMapping

        protected override TableMappingInfo CreateTableMappingInfo() {
            // The owner here is Job, unlike the CYRETIX owner used for JobDeclaration.
            RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
                SourceOwnerName = "Job",
                SourceTableName = "JobTaskStatusDeclaration"
            };
            // No concurrency column is configured; the column mappings follow below.
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            // Empties any preset mappings, so the result maps exactly these four columns to source
            // columns of identical names.
            columnMappings.Clear();
            columnMappings.Add("JobTaskStatusDeclarationID", "JobTaskStatusDeclarationID");
            columnMappings.Add("JobTaskStatusID", "JobTaskStatusID");
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("IsDeleted", "IsDeleted");
            return info;
        }

        protected override void UpdateTableMappingInfo() {
            // Only defers to the base implementation.
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // Captions are set after base initialisation and equal the column names. Reading each
            // property here also fills its cache.
            base.InitColumnProperties();
            JobTaskStatusDeclarationIDColumn.Caption = "JobTaskStatusDeclarationID";
            JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
            DeclarationIDColumn.Caption = "DeclarationID";
            IsDeletedColumn.Caption = "IsDeleted";
        }
        #endregion // TableMapping
    }
}
