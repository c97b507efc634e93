using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents the strongly named DataTable class for the BadgeFunctions entity.
    /// </summary>
    [Serializable]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class BadgeFunctionsDataTable : CyretixBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        private global::System.Data.DataColumn mBadgeFunctionsIDColumn;
        private global::System.Data.DataColumn mDescriptionColumn;
        private global::System.Data.DataColumn mInternalKeyColumn;
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeFunctionsDataTable"/> class.
        /// </summary>
        public BadgeFunctionsDataTable() {
        }
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeFunctionsDataTable"/> class used for serialization and deserialization purposes.
        /// </summary>
        protected BadgeFunctionsDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        /// <summary>
        /// Create a new <see cref="BadgeFunctions"/> from a row built from the datatable schema.
        /// </summary>
        /// <param name="pRowBuilder">The DataRowBuilder used in creating the row.</param>
        /// <returns>The CustomDataRow</returns>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
		    return new BadgeFunctions(pRowBuilder);
        }
        /// <summary>
        /// Gets the <see cref="System.Type">Type</see> of <see cref="BadgeFunctionsDataRow"/> objects.
        /// </summary>
        /// <returns>The BadgeFunctionsDataRow Type</returns>
        protected override global::System.Type GetRowType() {
            return typeof(BadgeFunctions);
        }
        /// <summary>
        /// Gets the key name that is specified in the PersistenceManager info file that designates the <see cref="PersistenceManager.DataSource">DataSource</see>
        /// to use when retrieving or persisting instances of this class.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the BadgeFunctionsID property.
        /// </summary>
        public global::System.Data.DataColumn BadgeFunctionsIDColumn {
            get {
                if (this.mBadgeFunctionsIDColumn!= null) return this.mBadgeFunctionsIDColumn;
                this.mBadgeFunctionsIDColumn = GetColumn("BadgeFunctionsID", true);
                return this.mBadgeFunctionsIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the Description property.
        /// </summary>
        public global::System.Data.DataColumn DescriptionColumn {
            get {
                if (this.mDescriptionColumn!= null) return this.mDescriptionColumn;
                this.mDescriptionColumn = GetColumn("Description", true);
                return this.mDescriptionColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the InternalKey property.
        /// </summary>
        public global::System.Data.DataColumn InternalKeyColumn {
            get {
                if (this.mInternalKeyColumn!= null) return this.mInternalKeyColumn;
                this.mInternalKeyColumn = GetColumn("InternalKey", true);
                return this.mInternalKeyColumn;
            }
        }
		/// <summary>
		/// Creates an <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> used in generating SQL statements.
		/// </summary>
        /// <remarks>
        /// So that database requirements are minimized, none of the fields are specified for use in the Concurrency check.
        /// </remarks>
        protected override TableMappingInfo CreateTableMappingInfo() {

	            RdbTableMappingInfo result = new RdbTableMappingInfo(this);
            result.SourceOwnerName = "System";
            result.SourceTableName = "BadgeFunctions";
            // Concurrency Column Name
            result.ConcurrencyColumnName = string.Empty;
            // Sql select clause
            result.SourceColumnNames = "*";
            // Table Mapping
            DataColumnMappingCollection columnMappings = result.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("BadgeFunctionsID","BadgeFunctionsID");
            columnMappings.Add("Description","Description");
            columnMappings.Add("InternalKey","InternalKey");
            return result;
        }
		/// <summary>
		/// Provides the opportunity for additional configuration of the <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/>.
		/// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        /// <summary>
        /// Updates the captions for all columns.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.BadgeFunctionsIDColumn.Caption = "BadgeFunctionsID";
            this.DescriptionColumn.Caption = "Description";
            this.InternalKeyColumn.Caption = "InternalKey";
        }
    }
}
