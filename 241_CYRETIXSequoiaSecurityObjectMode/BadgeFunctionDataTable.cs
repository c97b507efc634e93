using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents the strongly named DataTable class for the BadgeFunction entity.
    /// </summary>
    [Serializable]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class BadgeFunctionDataTable : CyretixBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        private global::System.Data.DataColumn mBadgeFunctionIDColumn;
        private global::System.Data.DataColumn mBadgeIDColumn;
        private global::System.Data.DataColumn mBadgeFunctionsIDColumn;
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeFunctionDataTable"/> class.
        /// </summary>
        public BadgeFunctionDataTable() {
        }
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeFunctionDataTable"/> class used for serialization and deserialization purposes.
        /// </summary>
        protected BadgeFunctionDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        /// <summary>
        /// Create a new <see cref="BadgeFunction"/> from a row built from the datatable schema.
        /// </summary>
        /// <param name="pRowBuilder">The DataRowBuilder used in creating the row.</param>
        /// <returns>The CustomDataRow</returns>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
		    return new BadgeFunction(pRowBuilder);
        }
        /// <summary>
        /// Gets the <see cref="System.Type">Type</see> of <see cref="BadgeFunctionDataRow"/> objects.
        /// </summary>
        /// <returns>The BadgeFunctionDataRow Type</returns>
        protected override global::System.Type GetRowType() {
            return typeof(BadgeFunction);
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
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the BadgeFunctionID property.
        /// </summary>
        public global::System.Data.DataColumn BadgeFunctionIDColumn {
            get {
                if (this.mBadgeFunctionIDColumn!= null) return this.mBadgeFunctionIDColumn;
                this.mBadgeFunctionIDColumn = GetColumn("BadgeFunctionID", true);
                return this.mBadgeFunctionIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the BadgeID property.
        /// </summary>
        public global::System.Data.DataColumn BadgeIDColumn {
            get {
                if (this.mBadgeIDColumn!= null) return this.mBadgeIDColumn;
                this.mBadgeIDColumn = GetColumn("BadgeID", true);
                return this.mBadgeIDColumn;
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
		/// Creates an <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> used in generating SQL statements.
		/// </summary>
        /// <remarks>
        /// So that database requirements are minimized, none of the fields are specified for use in the Concurrency check.
        /// </remarks>
        protected override TableMappingInfo CreateTableMappingInfo() {

	            RdbTableMappingInfo result = new RdbTableMappingInfo(this);
            result.SourceOwnerName = "System";
            result.SourceTableName = "BadgeFunction";
            // Concurrency Column Name
            result.ConcurrencyColumnName = string.Empty;
            // Sql select clause
            result.SourceColumnNames = "*";
            // Table Mapping
            DataColumnMappingCollection columnMappings = result.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("BadgeFunctionID","BadgeFunctionID");
            columnMappings.Add("BadgeID","BadgeID");
            columnMappings.Add("BadgeFunctionsID","BadgeFunctionsID");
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
            this.BadgeFunctionIDColumn.Caption = "BadgeFunctionID";
            this.BadgeIDColumn.Caption = "BadgeID";
            this.BadgeFunctionsIDColumn.Caption = "BadgeFunctionsID";
        }
    }
}
