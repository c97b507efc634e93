/*
 * Typed DataTable for JobType rows, mapped to the JobType table under owner Job in the "default"
 * data source. It has six columns: JobTypeID, Description, BuilderKey, JobReferenceCode, IsImport
 * and IsExport. Rows are built as JobType through NewRowFromBuilder, and each column is looked up
 * by name once and then cached in a private field. The source mapping pairs each column with a
 * source column of the same name, and InitColumnProperties sets each caption to its column name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;


    /// <summary>
    ///		Represents the strongly named DataTable class JobType.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class JobTypeDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
        #region Private Column Members

        /// <summary>
        /// Each field stays null until its accessor first resolves the column by name; the
        /// accessors use the same names as CreateTableMappingInfo.
        /// </summary>
        private DataColumn mJobTypeIDColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mBuilderKeyColumn;
        private DataColumn mJobReferenceCodeColumn;
        private DataColumn mIsImportColumn;
        private DataColumn mIsExportColumn;

        #endregion
        #region Construction

        /// <exclude/>
        public JobTypeDataTable() { }
        /// <exclude/>
        protected JobTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
          System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        // RowBuilder constructor required by DataTable base class				
        /// <exclude/>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // Every row this table creates is a JobType, the same type GetRowType reports, so
            // callers can cast rows of this table to JobType.
            return new JobType(pRowBuilder);
        }

        // Return strongly typed DataRow class type.
        /// <exclude/>
        protected override Type GetRowType() {
            return typeof(JobType);
        }
        #endregion
        #region Data Source Information

        /// <summary>
        /// Returns the <see cref="DataSourceAttribute.KeyName"/> of the data source for this table.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }

        #endregion
        #region Strongly Typed Column Accessors

        public DataColumn JobTypeIDColumn {
            get {
                // Returns the cached column when it is set. Otherwise it asks GetColumn for
                // JobTypeID and keeps the result, retrying later only if that result was null.
                if (mJobTypeIDColumn != null) return mJobTypeIDColumn;
                mJobTypeIDColumn = GetColumn("JobTypeID", true);
                return mJobTypeIDColumn;
            }
        }

        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }

        public DataColumn BuilderKeyColumn {
            get {
                if (mBuilderKeyColumn != null) return mBuilderKeyColumn;
                mBuilderKeyColumn = GetColumn("BuilderKey", true);
                return mBuilderKeyColumn;
            }
        }

        public DataColumn JobReferenceCodeColumn {
            get {
                if (mJobReferenceCodeColumn != null) return mJobReferenceCodeColumn;
                mJobReferenceCodeColumn = GetColumn("JobReferenceCode", true);
                return mJobReferenceCodeColumn;
            }
        }

        /// <summary>
        /// IsImport and IsExport are separate columns, and each is resolved and cached on its own,
        /// so reading one does not fill the other's field.
        /// </summary>
        public DataColumn IsImportColumn {
            get {
                if (mIsImportColumn != null) return mIsImportColumn;
                mIsImportColumn = GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }

        public DataColumn IsExportColumn {
            get {
                if (mIsExportColumn != null) return mIsExportColumn;
                mIsExportColumn = GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }

        #endregion
        #region Table Mapping

        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Job";
            tableMappingInfo.SourceTableName = "JobType";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";

            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            // Cleared before adding, so the mapping holds only these six name-for-name pairs; for
            // example, the IsExport DataColumn reads the IsExport source column.
            columnMappings.Clear();
            columnMappings.Add("JobTypeID", "JobTypeID");
            columnMappings.Add("Description", "Description");
            columnMappings.Add("BuilderKey", "BuilderKey");
            columnMappings.Add("JobReferenceCode", "JobReferenceCode");
            columnMappings.Add("IsImport", "IsImport");
            columnMappings.Add("IsExport", "IsExport");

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
            // Base setup runs before the captions. Each accessor call here also fills its cached
            // field, so after this method all six fields are set unless GetColumn returned null.
            base.InitColumnProperties();
            this.JobTypeIDColumn.Caption = "JobTypeID";
            this.DescriptionColumn.Caption = "Description";
            this.BuilderKeyColumn.Caption = "BuilderKey";
            this.JobReferenceCodeColumn.Caption = "JobReferenceCode";
            this.IsImportColumn.Caption = "IsImport";
            this.IsExportColumn.Caption = "IsExport";
        }
    }
}
