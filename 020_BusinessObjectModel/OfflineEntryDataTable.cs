/*
 * Defines the DataTable for OfflineEntry rows and maps it to the OfflineEntry source table of the
 * Declaration owner, under the data source key "default". NewRowFromBuilder and GetRowType make
 * every row this table creates an OfflineEntry. Ten column properties look up their DataColumn by
 * name on first use and cache it in a private field. CreateTableMappingInfo and
 * InitColumnProperties use the same ten names, so a new column has to be added in all three
 * places.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
using System.Data.Common;

    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class OfflineEntryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// Each cache field stays null until its property first runs. The deserialization
        /// constructor only forwards to the base and leaves them null as well, so they are filled
        /// lazily after deserialization too.
        /// </summary>
        private DataColumn mOfflineEntryIDColumn;
        
        private DataColumn mDeclarationIDColumn;
        
        private DataColumn mBadgeIDColumn;
        
        private DataColumn mConsignmentReferenceColumn;
        
        private DataColumn mPartNumberColumn;
        
        private DataColumn mModifiedOnColumn;
        
        private DataColumn mModifiedByColumn;
        
        private DataColumn mCreatedOnColumn;
        
        private DataColumn mCreatedByColumn;

        private DataColumn mRowVersionColumn;

        public OfflineEntryDataTable() {
        }
        
        protected OfflineEntryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        /// <summary>
        /// Must agree with GetRowType; both name OfflineEntry, so the rows made and the declared
        /// row type match.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new OfflineEntry(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(OfflineEntry);
        }

        /// <summary>
        /// Fixed key reported by this table; it does not vary per instance.
        /// </summary>
        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        public DataColumn OfflineEntryIDColumn
        {
            get
            {
                // The null check means the lookup by name runs only on the first call; later calls
                // return the cached column. Every column property here calls GetColumn with true
                // as its second argument.
                if ((this.mOfflineEntryIDColumn != null)) {
                    return this.mOfflineEntryIDColumn;
                }
                this.mOfflineEntryIDColumn = base.GetColumn("OfflineEntryID", true);
                return this.mOfflineEntryIDColumn;
            }
        }
        
        public DataColumn DeclarationIDColumn
        {
            get
            {
                if ((this.mDeclarationIDColumn != null)) {
                    return this.mDeclarationIDColumn;
                }
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
                return this.mDeclarationIDColumn;
            }
        }
        
        public DataColumn BadgeIDColumn
        {
            get
            {
                if ((this.mBadgeIDColumn != null)) {
                    return this.mBadgeIDColumn;
                }
                this.mBadgeIDColumn = base.GetColumn("BadgeID", true);
                return this.mBadgeIDColumn;
            }
        }
        
        public DataColumn ConsignmentReferenceColumn
        {
            get
            {
                if ((this.mConsignmentReferenceColumn != null)) {
                    return this.mConsignmentReferenceColumn;
                }
                this.mConsignmentReferenceColumn = base.GetColumn("ConsignmentReference", true);
                return this.mConsignmentReferenceColumn;
            }
        }
        
        public DataColumn PartNumberColumn
        {
            get
            {
                if ((this.mPartNumberColumn != null)) {
                    return this.mPartNumberColumn;
                }
                this.mPartNumberColumn = base.GetColumn("PartNumber", true);
                return this.mPartNumberColumn;
            }
        }
        
        public DataColumn ModifiedOnColumn
        {
            get
            {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        
        public DataColumn ModifiedByColumn
        {
            get
            {
                if ((this.mModifiedByColumn != null)) {
                    return this.mModifiedByColumn;
                }
                this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        
        public DataColumn CreatedOnColumn
        {
            get
            {
                if ((this.mCreatedOnColumn != null)) {
                    return this.mCreatedOnColumn;
                }
                this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        
        public DataColumn CreatedByColumn
        {
            get
            {
                if ((this.mCreatedByColumn != null)) {
                    return this.mCreatedByColumn;
                }
                this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }

        /// <summary>
        /// This is the column named as ConcurrencyColumnName in CreateTableMappingInfo.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        /// <summary>
        /// Concurrency is keyed on RowVersion, which also appears in the column mappings below.
        /// SourceColumnNames is "*" rather than a list of names.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var mappingInfo = new RdbTableMappingInfo(this);
            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "OfflineEntry";
            mappingInfo.ConcurrencyColumnName = "RowVersion";
            mappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
            // Clear runs before the Adds, so the mapping holds exactly these ten entries. Each
            // entry maps a source column to a table column of the same name.
            columnMappings.Clear();
            columnMappings.Add("OfflineEntryID", "OfflineEntryID");
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("BadgeID", "BadgeID");
            columnMappings.Add("ConsignmentReference", "ConsignmentReference");
            columnMappings.Add("PartNumber", "PartNumber");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("RowVersion", "RowVersion");
            return mappingInfo;
        }

        /// <summary>
        /// Overrides only to call the base, adding no behaviour.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// The base runs first, then each caption is set to the column's own name. Reading each
        /// property here also performs its lazy GetColumn lookup if it has not run yet.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.OfflineEntryIDColumn.Caption = "OfflineEntryID";
            this.DeclarationIDColumn.Caption = "DeclarationID";
            this.BadgeIDColumn.Caption = "BadgeID";
            this.ConsignmentReferenceColumn.Caption = "ConsignmentReference";
            this.PartNumberColumn.Caption = "PartNumber";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.RowVersionColumn.Caption = "RowVersion";
        }

    }
}
