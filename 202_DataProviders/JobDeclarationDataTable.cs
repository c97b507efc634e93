/*
 * Typed DataTable for JobDeclaration rows. It creates a JobDeclaration for every new row and
 * exposes the four columns through lazily cached properties, which the entity's accessors reach
 * via TypedTable. CreateTableMappingInfo maps the table to source table JobDeclaration under owner
 * CYRETIX on the data source keyed "default". InitColumnProperties sets column captions after the
 * base class has run its own setup.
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
    /// This class holds the <see cref="JobDeclaration"/> objects.
    /// </summary>
    /// <remarks>JobDeclarationDataTable extends Devforce
    /// <see cref="EntityTable">EntityTable</see>  and can contain 
    /// <see cref="JobDeclarationDataRow"/> entities.
    /// </remarks>
    [Serializable()]
    [BindingBrowsable(false)]
    public class JobDeclarationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Cached column lookups, each filled on first access by its matching property and reused
        /// afterwards.
        /// </summary>
        private DataColumn mJobDeclarationIDColumn;
        private DataColumn mJobHeaderIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mIsDeletedColumn;
        #region Constructors

        public JobDeclarationDataTable() {
        }

        protected JobDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #endregion // Constructors
        #region DataTable Miscellaneous Methods

        /// <summary>
        /// Factory hook that makes every row of this table a JobDeclaration, which
        /// JobDeclarationDataRow's accessors rely on. GetRowType must report the same type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new JobDeclaration(pRowBuilder);
        }
        protected override System.Type GetRowType() {
            return typeof(JobDeclaration);
        }
        #endregion // DataTable Miscellaneous Methods

        #region DataSource

		/// <summary>
		/// Key naming the data source for this table; each table shown here returns the same key.
		/// </summary>
		public override String DataSourceKeyName {
			get { return "default"; }
		}
		#endregion // DataSource

        #region Columns

        public DataColumn JobDeclarationIDColumn {
            get {
                if (mJobDeclarationIDColumn != null) return mJobDeclarationIDColumn;
                // A null result is not cached, so the lookup repeats on each later access until a
                // column is found.
                mJobDeclarationIDColumn = GetColumn("JobDeclarationID", true);
                return mJobDeclarationIDColumn;
            }
        }
        public DataColumn JobHeaderIDColumn {
            get {
                if (mJobHeaderIDColumn != null) return mJobHeaderIDColumn;
                mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
                return mJobHeaderIDColumn;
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
            RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
                SourceOwnerName = "CYRETIX",
                SourceTableName = "JobDeclaration"
            };
            // No concurrency column is named here; the row columns are listed by the mappings
            // below.
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            // Clears whatever mappings the info object started with, so the table maps exactly
            // these four columns, each to a source column of the same name.
            columnMappings.Clear();
            columnMappings.Add("JobDeclarationID", "JobDeclarationID");
            columnMappings.Add("JobHeaderID", "JobHeaderID");
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("IsDeleted", "IsDeleted");
            return info;
        }

        protected override void UpdateTableMappingInfo() {
            // Adds nothing to the base behaviour.
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // Base setup runs first. Each caption is then set equal to its column name, and the
            // first access to each property also fills its column cache.
            base.InitColumnProperties();
            JobDeclarationIDColumn.Caption = "JobDeclarationID";
            JobHeaderIDColumn.Caption = "JobHeaderID";
            DeclarationIDColumn.Caption = "DeclarationID";
            IsDeletedColumn.Caption = "IsDeleted";
        }
        #endregion // TableMapping
    }
}
