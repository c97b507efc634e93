/*
 * A strongly typed ADO.NET table for rows read from the OfflineEntryView source under the
 * Declaration owner, through the FensaFen Rdb persistence layer. Each column property finds its
 * DataColumn by name through the base class and caches it in a matching private field, so later
 * calls reuse the same object. CreateTableMappingInfo describes the source and maps 22 source
 * columns onto table columns of the same names. InitColumnProperties lets the base set up first,
 * then reads every column property to set a caption. Doing so fills all 22 cache fields. Rows are
 * built as ListOfflineEntry objects.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;


    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class ListOfflineEntryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// Holds the DeclarationID column once DeclarationIDColumn has looked it up. Each
        /// m...Column field below does the same for its own property, and each stays null until
        /// that property is first read.
        /// </summary>
        private DataColumn mDeclarationIDColumn;
        
        private DataColumn mDeclarationTypeIDColumn;
        
        private DataColumn mCreatedOnColumn;
        
        private DataColumn mModifiedOnColumn;
        
        private DataColumn mFinalisedColumn;
        
        private DataColumn mIsDeletedColumn;
        
        private DataColumn mConsignmentReferenceColumn;
        
        private DataColumn mPartNumberColumn;
        
        private DataColumn mIcsCodeColumn;
        
        private DataColumn mIcsCodeIDColumn;
        
        private DataColumn mEntryRouteColumn;
        
        private DataColumn mEntryRouteIDColumn;
        
        private DataColumn mStatusOfExportEntryColumn;
        
        private DataColumn mStatusOfExportEntryIDColumn;
        
        private DataColumn mShedIdentityColumn;
        
        private DataColumn mGoodsLocationColumn;

        private DataColumn mDeclarationStatusColumn;
        
        private DataColumn mDeclarationStatusIDColumn;
        
        private DataColumn mJobReferenceColumn;
        
        private DataColumn mJobHeaderIDColumn;

        private DataColumn mBadgeIDColumn;

        private DataColumn mBadgeCodeColumn;

        /// <summary>
        /// Adds no columns itself. Columns are found later by name through the column properties,
        /// not kept as references made here.
        /// </summary>
        public ListOfflineEntryDataTable() {
        }
        
        /// <summary>
        /// Serialization constructor that hands everything to the base. The cache fields start null
        /// here too, so after deserialization each property looks up its column again in the
        /// restored table.
        /// </summary>
        protected ListOfflineEntryDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        /// <summary>
        /// DataTable calls this to create each new row, so rows of this table are ListOfflineEntry
        /// objects. It must agree with GetRowType below, which names the same class.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ListOfflineEntry(pRowBuilder);
        }
        
        /// <summary>
        /// DataTable uses this type when it builds arrays of rows. Keep it the same class that
        /// NewRowFromBuilder creates, or typed row arrays and new rows will disagree.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(ListOfflineEntry);
        }
        
        /// <summary>
        /// Returns the constant key "default" for every instance. No setting of the table changes
        /// it.
        /// </summary>
        public override String DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Lazy lookup. On the first read the field is null, so base.GetColumn runs and its result
        /// is stored. Every later read returns the stored column without another lookup. If the
        /// lookup ever gave null, nothing would be cached and each read would look it up again.
        /// </summary>
        public DataColumn DeclarationIDColumn {
            get {
                if ((mDeclarationIDColumn != null)) {
                    return mDeclarationIDColumn;
                }
                // This name must match the table-side name given for DeclarationID in
                // CreateTableMappingInfo. Renaming one without the other breaks the link between
                // the loaded data and this property.
                mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
                return mDeclarationIDColumn;
            }
        }
        
        public DataColumn DeclarationTypeIDColumn {
            get {
                if ((mDeclarationTypeIDColumn != null)) {
                    return mDeclarationTypeIDColumn;
                }
                mDeclarationTypeIDColumn = base.GetColumn("DeclarationTypeID", true);
                return mDeclarationTypeIDColumn;
            }
        }
        
        public DataColumn CreatedOnColumn {
            get {
                if ((mCreatedOnColumn != null)) {
                    return mCreatedOnColumn;
                }
                mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        
        public DataColumn ModifiedOnColumn {
            get {
                if ((mModifiedOnColumn != null)) {
                    return mModifiedOnColumn;
                }
                mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        
        public DataColumn FinalisedColumn {
            get {
                if ((mFinalisedColumn != null)) {
                    return mFinalisedColumn;
                }
                mFinalisedColumn = base.GetColumn("Finalised", true);
                return mFinalisedColumn;
            }
        }
        
        /// <summary>
        /// Same cached-lookup pattern as DeclarationIDColumn, keyed by the name "IsDeleted".
        /// </summary>
        public DataColumn IsDeletedColumn {
            get {
                if ((mIsDeletedColumn != null)) {
                    return mIsDeletedColumn;
                }
                mIsDeletedColumn = base.GetColumn("IsDeleted", true);
                return mIsDeletedColumn;
            }
        }
        
        public DataColumn ConsignmentReferenceColumn {
            get {
                if ((mConsignmentReferenceColumn != null)) {
                    return mConsignmentReferenceColumn;
                }
                mConsignmentReferenceColumn = base.GetColumn("ConsignmentReference", true);
                return mConsignmentReferenceColumn;
            }
        }
        
        public DataColumn PartNumberColumn {
            get {
                if ((mPartNumberColumn != null)) {
                    return mPartNumberColumn;
                }
                mPartNumberColumn = base.GetColumn("PartNumber", true);
                return mPartNumberColumn;
            }
        }
        
        public DataColumn IcsCodeColumn {
            get {
                if ((mIcsCodeColumn != null)) {
                    return mIcsCodeColumn;
                }
                mIcsCodeColumn = base.GetColumn("IcsCode", true);
                return mIcsCodeColumn;
            }
        }
        
        public DataColumn IcsCodeIDColumn {
            get {
                if ((mIcsCodeIDColumn != null)) {
                    return mIcsCodeIDColumn;
                }
                mIcsCodeIDColumn = base.GetColumn("IcsCodeID", true);
                return mIcsCodeIDColumn;
            }
        }
        
        public DataColumn EntryRouteColumn {
            get {
                if ((mEntryRouteColumn != null)) {
                    return mEntryRouteColumn;
                }
                mEntryRouteColumn = base.GetColumn("EntryRoute", true);
                return mEntryRouteColumn;
            }
        }
        
        public DataColumn EntryRouteIDColumn {
            get {
                if ((mEntryRouteIDColumn != null)) {
                    return mEntryRouteIDColumn;
                }
                mEntryRouteIDColumn = base.GetColumn("EntryRouteID", true);
                return mEntryRouteIDColumn;
            }
        }
        
        /// <summary>
        /// StatusOfExportEntry and StatusOfExportEntryID are two separate columns, each with its
        /// own cache field and lookup name.
        /// </summary>
        public DataColumn StatusOfExportEntryColumn {
            get {
                if ((mStatusOfExportEntryColumn != null)) {
                    return mStatusOfExportEntryColumn;
                }
                mStatusOfExportEntryColumn = base.GetColumn("StatusOfExportEntry", true);
                return mStatusOfExportEntryColumn;
            }
        }
        
        public DataColumn StatusOfExportEntryIDColumn {
            get {
                if ((mStatusOfExportEntryIDColumn != null)) {
                    return mStatusOfExportEntryIDColumn;
                }
                mStatusOfExportEntryIDColumn = base.GetColumn("StatusOfExportEntryID", true);
                return mStatusOfExportEntryIDColumn;
            }
        }
        
        public DataColumn ShedIdentityColumn {
            get {
                if ((mShedIdentityColumn != null)) {
                    return mShedIdentityColumn;
                }
                mShedIdentityColumn = base.GetColumn("ShedIdentity", true);
                return mShedIdentityColumn;
            }
        }
        
        public DataColumn GoodsLocationColumn {
            get {
                if ((mGoodsLocationColumn != null)) {
                    return mGoodsLocationColumn;
                }
                mGoodsLocationColumn = base.GetColumn("GoodsLocation", true);
                return mGoodsLocationColumn;
            }
        }
        
        public DataColumn DeclarationStatusColumn {
            get {
                if ((mDeclarationStatusColumn != null)) {
                    return mDeclarationStatusColumn;
                }
                mDeclarationStatusColumn = base.GetColumn("DeclarationStatus", true);
                return mDeclarationStatusColumn;
            }
        }
        
        /// <summary>
        /// DeclarationStatusID is looked up on its own, apart from DeclarationStatus just above.
        /// </summary>
        public DataColumn DeclarationStatusIDColumn {
            get {
                if ((mDeclarationStatusIDColumn != null)) {
                    return mDeclarationStatusIDColumn;
                }
                mDeclarationStatusIDColumn = base.GetColumn("DeclarationStatusID", true);
                return mDeclarationStatusIDColumn;
            }
        }
        
        public DataColumn JobReferenceColumn {
            get {
                if ((mJobReferenceColumn != null)) {
                    return mJobReferenceColumn;
                }
                mJobReferenceColumn = base.GetColumn("JobReference", true);
                return mJobReferenceColumn;
            }
        }
        
        public DataColumn JobHeaderIDColumn {
            get {
                if ((mJobHeaderIDColumn != null)) {
                    return mJobHeaderIDColumn;
                }
                mJobHeaderIDColumn = base.GetColumn("JobHeaderID", true);
                return mJobHeaderIDColumn;
            }
        }
        
        public DataColumn BadgeIDColumn {
            get {
                if ((mBadgeIDColumn != null)) {
                    return mBadgeIDColumn;
                }
                mBadgeIDColumn = base.GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }
        
        /// <summary>
        /// Last of the 22 column properties, keyed by "BadgeCode". A new column needs a field, a
        /// property like this one, a mapping line and a caption line.
        /// </summary>
        public DataColumn BadgeCodeColumn {
            get {
                if ((mBadgeCodeColumn != null)) {
                    return mBadgeCodeColumn;
                }
                mBadgeCodeColumn = base.GetColumn("BadgeCode", true);
                return mBadgeCodeColumn;
            }
        }

        /// <summary>
        /// Builds the mapping the Rdb layer uses for this table. It sets the source owner and
        /// object names, the concurrency column name and the source column list, then replaces the
        /// column mappings with one pair per column.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableInfo =
                new RdbTableMappingInfo(this);
            tableInfo.SourceOwnerName = "Declaration";
            tableInfo.SourceTableName = "OfflineEntryView";
            tableInfo.ConcurrencyColumnName = "";
            // Gives "*" as the source column list instead of listing the columns by name. The
            // explicit pairs below still say which table column each source column fills.
            tableInfo.SourceColumnNames = "*";
            DataColumnMappingCollection mappings =
                 tableInfo.TableMapping.ColumnMappings;
            // Clearing first drops any mappings already in the collection. This leaves exactly the
            // 22 pairs added below, and running the method again adds no duplicate source-column
            // entries.
            mappings.Clear();
            // In ADO.NET the first argument is the source column and the second is the table
            // column. Here both names are the same, so a renamed source column needs this line and
            // the property's lookup string changed together.
            mappings.Add("DeclarationID", "DeclarationID");
            mappings.Add("DeclarationTypeID", "DeclarationTypeID");
            mappings.Add("CreatedOn", "CreatedOn");
            mappings.Add("ModifiedOn", "ModifiedOn");
            mappings.Add("Finalised", "Finalised");
            mappings.Add("IsDeleted", "IsDeleted");
            mappings.Add("ConsignmentReference", "ConsignmentReference");
            mappings.Add("PartNumber", "PartNumber");
            mappings.Add("IcsCode", "IcsCode");
            mappings.Add("IcsCodeID", "IcsCodeID");
            mappings.Add("EntryRoute", "EntryRoute");
            mappings.Add("EntryRouteID", "EntryRouteID");
            mappings.Add("StatusOfExportEntry", "StatusOfExportEntry");
            mappings.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
            mappings.Add("ShedIdentity", "ShedIdentity");
            mappings.Add("GoodsLocation", "GoodsLocation");
            mappings.Add("DeclarationStatus", "DeclarationStatus");
            mappings.Add("DeclarationStatusID", "DeclarationStatusID");
            mappings.Add("JobReference", "JobReference");
            mappings.Add("JobHeaderID", "JobHeaderID");
            mappings.Add("BadgeID", "BadgeID");
            // Final pair. The count of mappings now matches the 22 column properties and cache
            // fields.
            mappings.Add("BadgeCode", "BadgeCode");
            return tableInfo;
        }

        /// <summary>
        /// Only calls the base implementation and adds nothing of its own.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// Base setup runs first, before any column is read. Each line below reads a column
        /// property, which caches that column, so after this method all 22 cache fields are set.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            // Each caption is set to the column's own name, so any UI that shows captions sees the
            // same text as the column name.
            DeclarationIDColumn.Caption = "DeclarationID";
            DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
            CreatedOnColumn.Caption = "CreatedOn";
            ModifiedOnColumn.Caption = "ModifiedOn";
            FinalisedColumn.Caption = "Finalised";
            IsDeletedColumn.Caption = "IsDeleted";
            ConsignmentReferenceColumn.Caption = "ConsignmentReference";
            PartNumberColumn.Caption = "PartNumber";
            IcsCodeColumn.Caption = "IcsCode";
            IcsCodeIDColumn.Caption = "IcsCodeID";
            EntryRouteColumn.Caption = "EntryRoute";
            EntryRouteIDColumn.Caption = "EntryRouteID";
            StatusOfExportEntryColumn.Caption = "StatusOfExportEntry";
            StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
            ShedIdentityColumn.Caption = "ShedIdentity";
            GoodsLocationColumn.Caption = "GoodsLocation";
            DeclarationStatusColumn.Caption = "DeclarationStatus";
            DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
            JobReferenceColumn.Caption = "JobReference";
            JobHeaderIDColumn.Caption = "JobHeaderID";
            BadgeIDColumn.Caption = "BadgeID";
            // Last caption. It reads BadgeCodeColumn, the final column property, so its cache
            // field is filled by the time the method returns.
            BadgeCodeColumn.Caption = "BadgeCode";
        }
    }
}
