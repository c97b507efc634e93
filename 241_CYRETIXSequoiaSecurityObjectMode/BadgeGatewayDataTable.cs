using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents the strongly named DataTable class for the BadgeGateway entity.
    /// </summary>
    [Serializable]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class BadgeGatewayDataTable : CyretixBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        private global::System.Data.DataColumn mBadgeGatewayIDColumn;
        private global::System.Data.DataColumn mBadgeIDColumn;
        private global::System.Data.DataColumn mGatewayIDColumn;
        private global::System.Data.DataColumn mMessageAddressColumn;
        private global::System.Data.DataColumn mIsDefaultInternalColumn;
        private global::System.Data.DataColumn mCreatedOnColumn;
        private global::System.Data.DataColumn mCreatedByColumn;
        private global::System.Data.DataColumn mModifiedOnColumn;
        private global::System.Data.DataColumn mModifiedByColumn;
        private global::System.Data.DataColumn mRowVersionColumn;
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeGatewayDataTable"/> class.
        /// </summary>
        public BadgeGatewayDataTable() {
        }
        /// <summary>
        /// Creates a new instance of the <see cref="BadgeGatewayDataTable"/> class used for serialization and deserialization purposes.
        /// </summary>
        protected BadgeGatewayDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        /// <summary>
        /// Create a new <see cref="BadgeGateway"/> from a row built from the datatable schema.
        /// </summary>
        /// <param name="pRowBuilder">The DataRowBuilder used in creating the row.</param>
        /// <returns>The CustomDataRow</returns>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
		    return new BadgeGateway(pRowBuilder);
        }
        /// <summary>
        /// Gets the <see cref="System.Type">Type</see> of <see cref="BadgeGatewayDataRow"/> objects.
        /// </summary>
        /// <returns>The BadgeGatewayDataRow Type</returns>
        protected override global::System.Type GetRowType() {
            return typeof(BadgeGateway);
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
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the BadgeGatewayID property.
        /// </summary>
        public global::System.Data.DataColumn BadgeGatewayIDColumn {
            get {
                if (this.mBadgeGatewayIDColumn!= null) return this.mBadgeGatewayIDColumn;
                this.mBadgeGatewayIDColumn = GetColumn("BadgeGatewayID", true);
                return this.mBadgeGatewayIDColumn;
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
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the GatewayID property.
        /// </summary>
        public global::System.Data.DataColumn GatewayIDColumn {
            get {
                if (this.mGatewayIDColumn!= null) return this.mGatewayIDColumn;
                this.mGatewayIDColumn = GetColumn("GatewayID", true);
                return this.mGatewayIDColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the MessageAddress property.
        /// </summary>
        public global::System.Data.DataColumn MessageAddressColumn {
            get {
                if (this.mMessageAddressColumn!= null) return this.mMessageAddressColumn;
                this.mMessageAddressColumn = GetColumn("MessageAddress", true);
                return this.mMessageAddressColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the IsDefaultInternal property.
        /// </summary>
        public global::System.Data.DataColumn IsDefaultInternalColumn {
            get {
                if (this.mIsDefaultInternalColumn!= null) return this.mIsDefaultInternalColumn;
                this.mIsDefaultInternalColumn = GetColumn("IsDefaultInternal", true);
                return this.mIsDefaultInternalColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the CreatedOn property.
        /// </summary>
        public global::System.Data.DataColumn CreatedOnColumn {
            get {
                if (this.mCreatedOnColumn!= null) return this.mCreatedOnColumn;
                this.mCreatedOnColumn = GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the CreatedBy property.
        /// </summary>
        public global::System.Data.DataColumn CreatedByColumn {
            get {
                if (this.mCreatedByColumn!= null) return this.mCreatedByColumn;
                this.mCreatedByColumn = GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the ModifiedOn property.
        /// </summary>
        public global::System.Data.DataColumn ModifiedOnColumn {
            get {
                if (this.mModifiedOnColumn!= null) return this.mModifiedOnColumn;
                this.mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the ModifiedBy property.
        /// </summary>
        public global::System.Data.DataColumn ModifiedByColumn {
            get {
                if (this.mModifiedByColumn!= null) return this.mModifiedByColumn;
                this.mModifiedByColumn = GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn">DataColumn</see> that corresponds to the RowVersion property.
        /// </summary>
        public global::System.Data.DataColumn RowVersionColumn {
            get {
                if (this.mRowVersionColumn!= null) return this.mRowVersionColumn;
                this.mRowVersionColumn = GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
		/// <summary>
		/// Creates an <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> used in generating SQL statements.
		/// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {

	            RdbTableMappingInfo result = new RdbTableMappingInfo(this);
            result.SourceOwnerName = "System";
            result.SourceTableName = "BadgeGateway";
            // Concurrency Column Name
            result.ConcurrencyColumnName = "RowVersion";
            // Sql select clause
            result.SourceColumnNames = "*";
            // Table Mapping
            DataColumnMappingCollection columnMappings = result.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("BadgeGatewayID","BadgeGatewayID");
            columnMappings.Add("BadgeID","BadgeID");
            columnMappings.Add("GatewayID","GatewayID");
            columnMappings.Add("MessageAddress","MessageAddress");
            columnMappings.Add("IsDefault","IsDefaultInternal");
            columnMappings.Add("CreatedOn","CreatedOn");
            columnMappings.Add("CreatedBy","CreatedBy");
            columnMappings.Add("ModifiedOn","ModifiedOn");
            columnMappings.Add("ModifiedBy","ModifiedBy");
            columnMappings.Add("RowVersion","RowVersion");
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
            this.BadgeGatewayIDColumn.Caption = "BadgeGatewayID";
            this.BadgeIDColumn.Caption = "BadgeID";
            this.GatewayIDColumn.Caption = "GatewayID";
            this.MessageAddressColumn.Caption = "MessageAddress";
            this.IsDefaultInternalColumn.Caption = "IsDefault";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            this.RowVersionColumn.Caption = "RowVersion";
        }
    }
}
