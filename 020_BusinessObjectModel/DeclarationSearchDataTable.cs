/*
 * Gives typed access to the DeclarationSearch source, with owner Declaration, under the
 * SequoiaDataWarehouse data source key, and every row it creates is a DeclarationSearch object.
 * Each of the 106 columns has a private cache field and a getter. On first use the getter asks the
 * base class GetColumn for the column by name and keeps the result. CreateTableMappingInfo clears
 * any existing column mappings and then builds the relational mapping: source owner and table,
 * RowVersion as the concurrency column, all source columns requested, and one same-name mapping
 * per column. UpdateTableMappingInfo lets the base class run first and then makes RowVersion start
 * at 0 on insert and rise by one on each update. InitColumnProperties runs the base setup and then
 * sets every caption to the column's own name, which also fills every cache field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;


namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    ///The strongly-typed <see cref="DataTable"/> for the database table or view, DeclarationSearch.
    ///</summary>
    [Serializable()]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class DeclarationSearchDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// Cache for the DeclarationWarehouseID column, null until DeclarationWarehouseIDColumn
        /// first resolves it. Like every other field in this block, it is written only inside its
        /// own getter and only while it is still null.
        /// </summary>
        private DataColumn mDeclarationWarehouseIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mDeclarationTypeColumn;
        private DataColumn mBadgeColumn;
        private DataColumn mBadgeAirportCodeColumn;
        private DataColumn mTraderReferenceColumn;
        private DataColumn mDeclarationUcrColumn;
        private DataColumn mDeclarationUcrPartNumberColumn;
        private DataColumn mMasterUcrColumn;
        private DataColumn mConsignorEoriColumn;
        private DataColumn mConsignorNameColumn;
        private DataColumn mConsignorShortCodeColumn;
        private DataColumn mConsigneeEoriColumn;
        private DataColumn mConsigneeNameColumn;
        private DataColumn mConsigneeShortCodeColumn;
        private DataColumn mDeclarantEoriColumn;
        private DataColumn mDeclarantNameColumn;
        private DataColumn mDeclarantShortCodeColumn;
        private DataColumn mDocumentCodeColumn;
        private DataColumn mDocumentReferenceColumn;
        private DataColumn mAiStatementCodeColumn;
        private DataColumn mPreviousDocumentReferenceColumn;
        private DataColumn mCommodityCodeColumn;
        private DataColumn mCustomsProcedureCodeColumn;
        private DataColumn mAcceptanceDateColumn;
        private DataColumn mEntryEpuColumn;
        private DataColumn mEntryNumberColumn;
        private DataColumn mDateOfEntryColumn;
        private DataColumn mMovementreferenceNumberColumn;
        private DataColumn mRouteColumn;
        private DataColumn mFirstDefermentNumberColumn;
        private DataColumn mSecondDefermentNumberColumn;
        private DataColumn mHeaderConsigneeEoriColumn;
        private DataColumn mHeaderConsigneeNameColumn;
        private DataColumn mHeaderConsigneeShortCodeColumn;
        private DataColumn mHeaderConsignorEoriColumn;
        private DataColumn mHeaderConsignorNameColumn;
        private DataColumn mHeaderConsignorShortCodeColumn;
        private DataColumn mStatusOfExportEntryColumn;
        private DataColumn mJobReferenceColumn;
        private DataColumn mTotalDutyColumn;
        private DataColumn mDutyPaidColumn;
        private DataColumn mTotalVatColumn;
        private DataColumn mVatPaidColumn;
        private DataColumn mTotalOtherColumn;
        private DataColumn mOtherRevenuePaidColumn;
        private DataColumn mTotalRevenueColumn;
        private DataColumn mRevenuePaidColumn;
        private DataColumn mDeclarationStatusColumn;
        private DataColumn mDeclarationStatusModifiedColumn;
        private DataColumn mIcsColumn;
        private DataColumn mEntryStatusColumn;
        private DataColumn mContainerNoColumn;
        /// <summary>
        /// Separate from mDeclarationWarehouseIDColumn: the two getters look up the different names
        /// "WarehouseID" and "DeclarationWarehouseID", so mixing up the fields would bind the wrong
        /// column.
        /// </summary>
        private DataColumn mWarehouseIDColumn;
        private DataColumn mRepresentationColumn;
        private DataColumn mDispatchCountryCodeColumn;
        private DataColumn mAirportOfLoadingCodeColumn;
        private DataColumn mDestinationCountryCodeColumn;
        private DataColumn mDocumentStatusColumn;
        private DataColumn mPreferenceCodeColumn;
        private DataColumn mItemDescriptionColumn;
        private DataColumn mCountryOfOriginCodeColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mIsImportColumn;
        private DataColumn mIsExportColumn;
        private DataColumn mIsOfflineColumn;
        private DataColumn mMasterColumn;
        private DataColumn mHouseColumn;
        private DataColumn mSplitColumn;
        private DataColumn mGoodsLocationColumn;
        private DataColumn mTaxPointDateColumn;
        private DataColumn mCdsDeclarationIDColumn;
        private DataColumn mSellerEoriColumn;
        private DataColumn mSellerNameColumn;
        private DataColumn mSellerShortCodeColumn;
        private DataColumn mHeaderSellerEoriColumn;
        private DataColumn mHeaderSellerNameColumn;
        private DataColumn mHeaderSellerShortCodeColumn;
        private DataColumn mBuyerEoriColumn;
        private DataColumn mBuyerNameColumn;
        private DataColumn mBuyerShortCodeColumn;
        private DataColumn mHeaderBuyerEoriColumn;
        private DataColumn mHeaderBuyerNameColumn;
        private DataColumn mHeaderBuyerShortCodeColumn;
        private DataColumn mHeaderRepresentativeEoriColumn;
        private DataColumn mHeaderRepresentativeNameColumn;
        private DataColumn mHeaderRepresentativeShortCodeColumn;
        private DataColumn mExporterEoriColumn;
        private DataColumn mExporterNameColumn;
        private DataColumn mExporterShortCodeColumn;
        private DataColumn mHeaderExporterEoriColumn;
        private DataColumn mHeaderExporterNameColumn;
        private DataColumn mHeaderExporterShortCodeColumn;
        private DataColumn mHeaderImporterEoriColumn;
        private DataColumn mHeaderImporterNameColumn;
        private DataColumn mHeaderImporterShortCodeColumn;
        /// <summary>
        /// Cache for RowVersion, the only column this class treats specially.
        /// CreateTableMappingInfo names it as the concurrency column, and UpdateTableMappingInfo
        /// gives it insert and update expressions.
        /// </summary>
        private DataColumn mRowVersionColumn;
        private DataColumn mBorderTransportModeColumn;
        private DataColumn mLocalReferenceNumberColumn;
        private DataColumn mDeclarationIdentifierColumn;
        private DataColumn mPvaUsedColumn;
        private DataColumn mIsTraderDressRehearsalColumn;
        /// <summary>
        /// Last of the 106 cache fields. To be handled like the others, a new column needs a field
        /// here, a getter, a mapping entry in CreateTableMappingInfo and a caption line in
        /// InitColumnProperties.
        /// </summary>
        private DataColumn mNumberOfItemsColumn;

        /// <summary>
        /// Does no setup of its own, so every column cache field starts null and is filled by the
        /// matching getter when it is first read.
        /// </summary>
        public DeclarationSearchDataTable() {
        }
        
        /// <summary>
        ///An overloaded constructor for serialization.
        ///</summary>
        protected DeclarationSearchDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }

        /// <summary>
        /// DataTable calls this whenever it creates a row, so every row of this table is a
        /// DeclarationSearch built from the framework's row builder. The type made here must be the
        /// same one GetRowType reports.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // Passing the builder through lets the DataRow base constructor tie the new row to
            // this table and its columns.
            return new DeclarationSearch(pRowBuilder);
        }
        
        /// <summary>
        ///Gets the <see cref="Type">Type</see>> of objects contained in DeclarationSearch.
        ///</summary>
        protected override Type GetRowType() {
            // DataTable uses this type when it makes typed row arrays, such as the ones Select
            // returns. It has to name the class NewRowFromBuilder creates, or copying rows into
            // such an array would fail its run-time type check.
            return typeof(DeclarationSearch);
        }

        /// <summary>
        /// Every instance returns the same verbatim literal, so no single instance of this table
        /// can be given a different data source key through this property.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return @"SequoiaDataWarehouse";
            }
        }
        
        /// <summary>
        ///Gets the DeclarationWarehouseID column.
        ///</summary>
        public DataColumn DeclarationWarehouseIDColumn {
            // Lazy lookup: the first read asks the base class for the column by name and stores
            // it, and later reads skip the lookup.
            get {
                // A non-null cache returns at once. No code in this class clears the field, so
                // after a successful lookup each later read returns the same DataColumn object.
                if ((this.mDeclarationWarehouseIDColumn != null)) {
                    return this.mDeclarationWarehouseIDColumn;
                }
                // The name string must match the one used in the mapping and caption code below.
                // All 106 getters pass true as the second argument in the same way.
                this.mDeclarationWarehouseIDColumn = base.GetColumn("DeclarationWarehouseID", true);
                // Returns the stored field rather than the call result directly. If GetColumn gave
                // null, the field stays null and the next read repeats the lookup.
                return this.mDeclarationWarehouseIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationID column.
        ///</summary>
        public DataColumn DeclarationIDColumn {
            // Uses the same cache-then-lookup steps as DeclarationWarehouseIDColumn; only the
            // field and the name string differ.
            get {
                if ((this.mDeclarationIDColumn != null)) {
                    return this.mDeclarationIDColumn;
                }
                // DeclarationID, CdsDeclarationID and DeclarationIdentifier are three distinct
                // names with their own fields, so they resolve to three separate columns.
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
                return this.mDeclarationIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationType column.
        ///</summary>
        public DataColumn DeclarationTypeColumn {
            get {
                if ((this.mDeclarationTypeColumn != null)) {
                    return this.mDeclarationTypeColumn;
                }
                this.mDeclarationTypeColumn = base.GetColumn("DeclarationType", true);
                return this.mDeclarationTypeColumn;
            }
        }
        
        /// <summary>
        ///Gets the Badge column.
        ///</summary>
        public DataColumn BadgeColumn {
            get {
                if ((this.mBadgeColumn != null)) {
                    return this.mBadgeColumn;
                }
                this.mBadgeColumn = base.GetColumn("Badge", true);
                return this.mBadgeColumn;
            }
        }
        
        /// <summary>
        ///Gets the BadgeAirportCode column.
        ///</summary>
        public DataColumn BadgeAirportCodeColumn {
            get {
                if ((this.mBadgeAirportCodeColumn != null)) {
                    return this.mBadgeAirportCodeColumn;
                }
                // Badge and BadgeAirportCode are independent lookups: resolving one getter does
                // not fill the other's cache field.
                this.mBadgeAirportCodeColumn = base.GetColumn("BadgeAirportCode", true);
                return this.mBadgeAirportCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the TraderReference column.
        ///</summary>
        public DataColumn TraderReferenceColumn {
            get {
                if ((this.mTraderReferenceColumn != null)) {
                    return this.mTraderReferenceColumn;
                }
                this.mTraderReferenceColumn = base.GetColumn("TraderReference", true);
                return this.mTraderReferenceColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationUcr column.
        ///</summary>
        public DataColumn DeclarationUcrColumn {
            get {
                if ((this.mDeclarationUcrColumn != null)) {
                    return this.mDeclarationUcrColumn;
                }
                // DeclarationUcr, DeclarationUcrPartNumber and MasterUcr each resolve their own
                // column; this class builds no link between them.
                this.mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true);
                return this.mDeclarationUcrColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationUcrPartNumber column.
        ///</summary>
        public DataColumn DeclarationUcrPartNumberColumn {
            get {
                if ((this.mDeclarationUcrPartNumberColumn != null)) {
                    return this.mDeclarationUcrPartNumberColumn;
                }
                this.mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true);
                return this.mDeclarationUcrPartNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the MasterUcr column.
        ///</summary>
        public DataColumn MasterUcrColumn {
            get {
                if ((this.mMasterUcrColumn != null)) {
                    return this.mMasterUcrColumn;
                }
                this.mMasterUcrColumn = base.GetColumn("MasterUcr", true);
                return this.mMasterUcrColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsignorEori column.
        ///</summary>
        public DataColumn ConsignorEoriColumn {
            get {
                if ((this.mConsignorEoriColumn != null)) {
                    return this.mConsignorEoriColumn;
                }
                // First of the party triplets: Eori, Name and ShortCode for the consignor. The
                // same three-getter shape repeats for consignee, declarant, seller, buyer and
                // exporter, and with a Header prefix for several parties.
                this.mConsignorEoriColumn = base.GetColumn("ConsignorEori", true);
                return this.mConsignorEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsignorName column.
        ///</summary>
        public DataColumn ConsignorNameColumn {
            get {
                if ((this.mConsignorNameColumn != null)) {
                    return this.mConsignorNameColumn;
                }
                this.mConsignorNameColumn = base.GetColumn("ConsignorName", true);
                return this.mConsignorNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsignorShortCode column.
        ///</summary>
        public DataColumn ConsignorShortCodeColumn {
            get {
                if ((this.mConsignorShortCodeColumn != null)) {
                    return this.mConsignorShortCodeColumn;
                }
                // Completes the consignor triplet. Its lookup is separate from the Eori and Name
                // getters, so reading one of the three leaves the other two fields null.
                this.mConsignorShortCodeColumn = base.GetColumn("ConsignorShortCode", true);
                return this.mConsignorShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsigneeEori column.
        ///</summary>
        public DataColumn ConsigneeEoriColumn {
            get {
                if ((this.mConsigneeEoriColumn != null)) {
                    return this.mConsigneeEoriColumn;
                }
                this.mConsigneeEoriColumn = base.GetColumn("ConsigneeEori", true);
                return this.mConsigneeEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsigneeName column.
        ///</summary>
        public DataColumn ConsigneeNameColumn {
            get {
                if ((this.mConsigneeNameColumn != null)) {
                    return this.mConsigneeNameColumn;
                }
                this.mConsigneeNameColumn = base.GetColumn("ConsigneeName", true);
                return this.mConsigneeNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the ConsigneeShortCode column.
        ///</summary>
        public DataColumn ConsigneeShortCodeColumn {
            get {
                if ((this.mConsigneeShortCodeColumn != null)) {
                    return this.mConsigneeShortCodeColumn;
                }
                this.mConsigneeShortCodeColumn = base.GetColumn("ConsigneeShortCode", true);
                return this.mConsigneeShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarantEori column.
        ///</summary>
        public DataColumn DeclarantEoriColumn {
            get {
                if ((this.mDeclarantEoriColumn != null)) {
                    return this.mDeclarantEoriColumn;
                }
                this.mDeclarantEoriColumn = base.GetColumn("DeclarantEori", true);
                return this.mDeclarantEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarantName column.
        ///</summary>
        public DataColumn DeclarantNameColumn {
            get {
                if ((this.mDeclarantNameColumn != null)) {
                    return this.mDeclarantNameColumn;
                }
                this.mDeclarantNameColumn = base.GetColumn("DeclarantName", true);
                return this.mDeclarantNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarantShortCode column.
        ///</summary>
        public DataColumn DeclarantShortCodeColumn {
            get {
                if ((this.mDeclarantShortCodeColumn != null)) {
                    return this.mDeclarantShortCodeColumn;
                }
                // Declarant appears only in unprefixed form; this table has no HeaderDeclarant
                // column among its 106 names.
                this.mDeclarantShortCodeColumn = base.GetColumn("DeclarantShortCode", true);
                return this.mDeclarantShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the DocumentCode column.
        ///</summary>
        public DataColumn DocumentCodeColumn {
            get {
                if ((this.mDocumentCodeColumn != null)) {
                    return this.mDocumentCodeColumn;
                }
                this.mDocumentCodeColumn = base.GetColumn("DocumentCode", true);
                return this.mDocumentCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the DocumentReference column.
        ///</summary>
        public DataColumn DocumentReferenceColumn {
            get {
                if ((this.mDocumentReferenceColumn != null)) {
                    return this.mDocumentReferenceColumn;
                }
                this.mDocumentReferenceColumn = base.GetColumn("DocumentReference", true);
                return this.mDocumentReferenceColumn;
            }
        }
        
        /// <summary>
        ///Gets the AiStatementCode column.
        ///</summary>
        public DataColumn AiStatementCodeColumn {
            get {
                if ((this.mAiStatementCodeColumn != null)) {
                    return this.mAiStatementCodeColumn;
                }
                this.mAiStatementCodeColumn = base.GetColumn("AiStatementCode", true);
                return this.mAiStatementCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the PreviousDocumentReference column.
        ///</summary>
        public DataColumn PreviousDocumentReferenceColumn {
            get {
                if ((this.mPreviousDocumentReferenceColumn != null)) {
                    return this.mPreviousDocumentReferenceColumn;
                }
                this.mPreviousDocumentReferenceColumn = base.GetColumn("PreviousDocumentReference", true);
                return this.mPreviousDocumentReferenceColumn;
            }
        }
        
        /// <summary>
        ///Gets the CommodityCode column.
        ///</summary>
        public DataColumn CommodityCodeColumn {
            get {
                if ((this.mCommodityCodeColumn != null)) {
                    return this.mCommodityCodeColumn;
                }
                this.mCommodityCodeColumn = base.GetColumn("CommodityCode", true);
                return this.mCommodityCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the CustomsProcedureCode column.
        ///</summary>
        public DataColumn CustomsProcedureCodeColumn {
            get {
                if ((this.mCustomsProcedureCodeColumn != null)) {
                    return this.mCustomsProcedureCodeColumn;
                }
                this.mCustomsProcedureCodeColumn = base.GetColumn("CustomsProcedureCode", true);
                return this.mCustomsProcedureCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the AcceptanceDate column.
        ///</summary>
        public DataColumn AcceptanceDateColumn {
            get {
                if ((this.mAcceptanceDateColumn != null)) {
                    return this.mAcceptanceDateColumn;
                }
                // AcceptanceDate is one of several date-named columns, alongside DateOfEntry,
                // TaxPointDate, CreatedOn, ModifiedOn and DeclarationStatusModified. This class
                // sets no DataType on any column, only captions, so the column's type is whatever
                // the base class gave it.
                this.mAcceptanceDateColumn = base.GetColumn("AcceptanceDate", true);
                return this.mAcceptanceDateColumn;
            }
        }
        
        /// <summary>
        ///Gets the EntryEpu column.
        ///</summary>
        public DataColumn EntryEpuColumn {
            get {
                if ((this.mEntryEpuColumn != null)) {
                    return this.mEntryEpuColumn;
                }
                this.mEntryEpuColumn = base.GetColumn("EntryEpu", true);
                return this.mEntryEpuColumn;
            }
        }
        
        /// <summary>
        ///Gets the EntryNumber column.
        ///</summary>
        public DataColumn EntryNumberColumn {
            get {
                if ((this.mEntryNumberColumn != null)) {
                    return this.mEntryNumberColumn;
                }
                this.mEntryNumberColumn = base.GetColumn("EntryNumber", true);
                return this.mEntryNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the DateOfEntry column.
        ///</summary>
        public DataColumn DateOfEntryColumn {
            get {
                if ((this.mDateOfEntryColumn != null)) {
                    return this.mDateOfEntryColumn;
                }
                this.mDateOfEntryColumn = base.GetColumn("DateOfEntry", true);
                return this.mDateOfEntryColumn;
            }
        }
        
        /// <summary>
        ///Gets the MovementreferenceNumber column.
        ///</summary>
        public DataColumn MovementreferenceNumberColumn {
            get {
                if ((this.mMovementreferenceNumberColumn != null)) {
                    return this.mMovementreferenceNumberColumn;
                }
                // The name keeps the lowercase r of MovementreferenceNumber. The mapping and
                // caption code use the same spelling, so a change here has to be repeated in all
                // three places.
                this.mMovementreferenceNumberColumn = base.GetColumn("MovementreferenceNumber", true);
                return this.mMovementreferenceNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the Route column.
        ///</summary>
        public DataColumn RouteColumn {
            get {
                if ((this.mRouteColumn != null)) {
                    return this.mRouteColumn;
                }
                this.mRouteColumn = base.GetColumn("Route", true);
                return this.mRouteColumn;
            }
        }
        
        /// <summary>
        ///Gets the FirstDefermentNumber column.
        ///</summary>
        public DataColumn FirstDefermentNumberColumn {
            get {
                if ((this.mFirstDefermentNumberColumn != null)) {
                    return this.mFirstDefermentNumberColumn;
                }
                // FirstDefermentNumber and SecondDefermentNumber are two separate columns; nothing
                // in this class orders or relates them.
                this.mFirstDefermentNumberColumn = base.GetColumn("FirstDefermentNumber", true);
                return this.mFirstDefermentNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the SecondDefermentNumber column.
        ///</summary>
        public DataColumn SecondDefermentNumberColumn {
            get {
                if ((this.mSecondDefermentNumberColumn != null)) {
                    return this.mSecondDefermentNumberColumn;
                }
                this.mSecondDefermentNumberColumn = base.GetColumn("SecondDefermentNumber", true);
                return this.mSecondDefermentNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsigneeEori column.
        ///</summary>
        public DataColumn HeaderConsigneeEoriColumn {
            get {
                if ((this.mHeaderConsigneeEoriColumn != null)) {
                    return this.mHeaderConsigneeEoriColumn;
                }
                // Header-prefixed party columns have their own fields and names, separate from the
                // unprefixed ones such as ConsigneeEori. Each such pair therefore resolves to two
                // different columns.
                this.mHeaderConsigneeEoriColumn = base.GetColumn("HeaderConsigneeEori", true);
                return this.mHeaderConsigneeEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsigneeName column.
        ///</summary>
        public DataColumn HeaderConsigneeNameColumn {
            get {
                if ((this.mHeaderConsigneeNameColumn != null)) {
                    return this.mHeaderConsigneeNameColumn;
                }
                this.mHeaderConsigneeNameColumn = base.GetColumn("HeaderConsigneeName", true);
                return this.mHeaderConsigneeNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsigneeShortCode column.
        ///</summary>
        public DataColumn HeaderConsigneeShortCodeColumn {
            get {
                if ((this.mHeaderConsigneeShortCodeColumn != null)) {
                    return this.mHeaderConsigneeShortCodeColumn;
                }
                this.mHeaderConsigneeShortCodeColumn = base.GetColumn("HeaderConsigneeShortCode", true);
                return this.mHeaderConsigneeShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsignorEori column.
        ///</summary>
        public DataColumn HeaderConsignorEoriColumn {
            get {
                if ((this.mHeaderConsignorEoriColumn != null)) {
                    return this.mHeaderConsignorEoriColumn;
                }
                this.mHeaderConsignorEoriColumn = base.GetColumn("HeaderConsignorEori", true);
                return this.mHeaderConsignorEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsignorName column.
        ///</summary>
        public DataColumn HeaderConsignorNameColumn {
            get {
                if ((this.mHeaderConsignorNameColumn != null)) {
                    return this.mHeaderConsignorNameColumn;
                }
                this.mHeaderConsignorNameColumn = base.GetColumn("HeaderConsignorName", true);
                return this.mHeaderConsignorNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderConsignorShortCode column.
        ///</summary>
        public DataColumn HeaderConsignorShortCodeColumn {
            get {
                if ((this.mHeaderConsignorShortCodeColumn != null)) {
                    return this.mHeaderConsignorShortCodeColumn;
                }
                this.mHeaderConsignorShortCodeColumn = base.GetColumn("HeaderConsignorShortCode", true);
                return this.mHeaderConsignorShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the StatusOfExportEntry column.
        ///</summary>
        public DataColumn StatusOfExportEntryColumn {
            get {
                if ((this.mStatusOfExportEntryColumn != null)) {
                    return this.mStatusOfExportEntryColumn;
                }
                this.mStatusOfExportEntryColumn = base.GetColumn("StatusOfExportEntry", true);
                return this.mStatusOfExportEntryColumn;
            }
        }
        
        /// <summary>
        ///Gets the JobReference column.
        ///</summary>
        public DataColumn JobReferenceColumn {
            get {
                if ((this.mJobReferenceColumn != null)) {
                    return this.mJobReferenceColumn;
                }
                this.mJobReferenceColumn = base.GetColumn("JobReference", true);
                return this.mJobReferenceColumn;
            }
        }
        
        /// <summary>
        ///Gets the TotalDuty column.
        ///</summary>
        public DataColumn TotalDutyColumn {
            get {
                if ((this.mTotalDutyColumn != null)) {
                    return this.mTotalDutyColumn;
                }
                // Starts the pairs of totals and paid amounts: TotalDuty with DutyPaid, TotalVat
                // with VatPaid, TotalOther with OtherRevenuePaid, and TotalRevenue with
                // RevenuePaid. This class only exposes the columns and does no arithmetic between
                // them.
                this.mTotalDutyColumn = base.GetColumn("TotalDuty", true);
                return this.mTotalDutyColumn;
            }
        }
        
        /// <summary>
        ///Gets the DutyPaid column.
        ///</summary>
        public DataColumn DutyPaidColumn {
            get {
                if ((this.mDutyPaidColumn != null)) {
                    return this.mDutyPaidColumn;
                }
                this.mDutyPaidColumn = base.GetColumn("DutyPaid", true);
                return this.mDutyPaidColumn;
            }
        }
        
        /// <summary>
        ///Gets the TotalVat column.
        ///</summary>
        public DataColumn TotalVatColumn {
            get {
                if ((this.mTotalVatColumn != null)) {
                    return this.mTotalVatColumn;
                }
                this.mTotalVatColumn = base.GetColumn("TotalVat", true);
                return this.mTotalVatColumn;
            }
        }
        
        /// <summary>
        ///Gets the VatPaid column.
        ///</summary>
        public DataColumn VatPaidColumn {
            get {
                if ((this.mVatPaidColumn != null)) {
                    return this.mVatPaidColumn;
                }
                this.mVatPaidColumn = base.GetColumn("VatPaid", true);
                return this.mVatPaidColumn;
            }
        }
        
        /// <summary>
        ///Gets the TotalOther column.
        ///</summary>
        public DataColumn TotalOtherColumn {
            get {
                if ((this.mTotalOtherColumn != null)) {
                    return this.mTotalOtherColumn;
                }
                this.mTotalOtherColumn = base.GetColumn("TotalOther", true);
                return this.mTotalOtherColumn;
            }
        }
        
        /// <summary>
        ///Gets the OtherRevenuePaid column.
        ///</summary>
        public DataColumn OtherRevenuePaidColumn {
            get {
                if ((this.mOtherRevenuePaidColumn != null)) {
                    return this.mOtherRevenuePaidColumn;
                }
                this.mOtherRevenuePaidColumn = base.GetColumn("OtherRevenuePaid", true);
                return this.mOtherRevenuePaidColumn;
            }
        }
        
        /// <summary>
        ///Gets the TotalRevenue column.
        ///</summary>
        public DataColumn TotalRevenueColumn {
            get {
                if ((this.mTotalRevenueColumn != null)) {
                    return this.mTotalRevenueColumn;
                }
                this.mTotalRevenueColumn = base.GetColumn("TotalRevenue", true);
                return this.mTotalRevenueColumn;
            }
        }
        
        /// <summary>
        ///Gets the RevenuePaid column.
        ///</summary>
        public DataColumn RevenuePaidColumn {
            get {
                if ((this.mRevenuePaidColumn != null)) {
                    return this.mRevenuePaidColumn;
                }
                this.mRevenuePaidColumn = base.GetColumn("RevenuePaid", true);
                return this.mRevenuePaidColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationStatus column.
        ///</summary>
        public DataColumn DeclarationStatusColumn {
            get {
                if ((this.mDeclarationStatusColumn != null)) {
                    return this.mDeclarationStatusColumn;
                }
                this.mDeclarationStatusColumn = base.GetColumn("DeclarationStatus", true);
                return this.mDeclarationStatusColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationStatusModified column.
        ///</summary>
        public DataColumn DeclarationStatusModifiedColumn {
            get {
                if ((this.mDeclarationStatusModifiedColumn != null)) {
                    return this.mDeclarationStatusModifiedColumn;
                }
                // DeclarationStatusModified is a separate column from DeclarationStatus. Nothing
                // in this class updates one when the other changes.
                this.mDeclarationStatusModifiedColumn = base.GetColumn("DeclarationStatusModified", true);
                return this.mDeclarationStatusModifiedColumn;
            }
        }
        
        /// <summary>
        ///Gets the Ics column.
        ///</summary>
        public DataColumn IcsColumn {
            get {
                if ((this.mIcsColumn != null)) {
                    return this.mIcsColumn;
                }
                this.mIcsColumn = base.GetColumn("Ics", true);
                return this.mIcsColumn;
            }
        }
        
        /// <summary>
        ///Gets the EntryStatus column.
        ///</summary>
        public DataColumn EntryStatusColumn {
            get {
                if ((this.mEntryStatusColumn != null)) {
                    return this.mEntryStatusColumn;
                }
                this.mEntryStatusColumn = base.GetColumn("EntryStatus", true);
                return this.mEntryStatusColumn;
            }
        }
        
        /// <summary>
        ///Gets the ContainerNo column.
        ///</summary>
        public DataColumn ContainerNoColumn {
            get {
                if ((this.mContainerNoColumn != null)) {
                    return this.mContainerNoColumn;
                }
                this.mContainerNoColumn = base.GetColumn("ContainerNo", true);
                return this.mContainerNoColumn;
            }
        }
        
        /// <summary>
        ///Gets the WarehouseID column.
        ///</summary>
        public DataColumn WarehouseIDColumn {
            get {
                if ((this.mWarehouseIDColumn != null)) {
                    return this.mWarehouseIDColumn;
                }
                // Looks up "WarehouseID", not "DeclarationWarehouseID". The similar names belong
                // to two different columns with two cache fields.
                this.mWarehouseIDColumn = base.GetColumn("WarehouseID", true);
                return this.mWarehouseIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the Representation column.
        ///</summary>
        public DataColumn RepresentationColumn {
            get {
                if ((this.mRepresentationColumn != null)) {
                    return this.mRepresentationColumn;
                }
                this.mRepresentationColumn = base.GetColumn("Representation", true);
                return this.mRepresentationColumn;
            }
        }
        
        /// <summary>
        ///Gets the DispatchCountryCode column.
        ///</summary>
        public DataColumn DispatchCountryCodeColumn {
            get {
                if ((this.mDispatchCountryCodeColumn != null)) {
                    return this.mDispatchCountryCodeColumn;
                }
                this.mDispatchCountryCodeColumn = base.GetColumn("DispatchCountryCode", true);
                return this.mDispatchCountryCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the AirportOfLoadingCode column.
        ///</summary>
        public DataColumn AirportOfLoadingCodeColumn {
            get {
                if ((this.mAirportOfLoadingCodeColumn != null)) {
                    return this.mAirportOfLoadingCodeColumn;
                }
                this.mAirportOfLoadingCodeColumn = base.GetColumn("AirportOfLoadingCode", true);
                return this.mAirportOfLoadingCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the DestinationCountryCode column.
        ///</summary>
        public DataColumn DestinationCountryCodeColumn {
            get {
                if ((this.mDestinationCountryCodeColumn != null)) {
                    return this.mDestinationCountryCodeColumn;
                }
                this.mDestinationCountryCodeColumn = base.GetColumn("DestinationCountryCode", true);
                return this.mDestinationCountryCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the DocumentStatus column.
        ///</summary>
        public DataColumn DocumentStatusColumn {
            get {
                if ((this.mDocumentStatusColumn != null)) {
                    return this.mDocumentStatusColumn;
                }
                this.mDocumentStatusColumn = base.GetColumn("DocumentStatus", true);
                return this.mDocumentStatusColumn;
            }
        }
        
        /// <summary>
        ///Gets the PreferenceCode column.
        ///</summary>
        public DataColumn PreferenceCodeColumn {
            get {
                if ((this.mPreferenceCodeColumn != null)) {
                    return this.mPreferenceCodeColumn;
                }
                this.mPreferenceCodeColumn = base.GetColumn("PreferenceCode", true);
                return this.mPreferenceCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the ItemDescription column.
        ///</summary>
        public DataColumn ItemDescriptionColumn {
            get {
                if ((this.mItemDescriptionColumn != null)) {
                    return this.mItemDescriptionColumn;
                }
                this.mItemDescriptionColumn = base.GetColumn("ItemDescription", true);
                return this.mItemDescriptionColumn;
            }
        }
        
        /// <summary>
        ///Gets the CountryOfOriginCode column.
        ///</summary>
        public DataColumn CountryOfOriginCodeColumn {
            get {
                if ((this.mCountryOfOriginCodeColumn != null)) {
                    return this.mCountryOfOriginCodeColumn;
                }
                this.mCountryOfOriginCodeColumn = base.GetColumn("CountryOfOriginCode", true);
                return this.mCountryOfOriginCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the CreatedOn column.
        ///</summary>
        public DataColumn CreatedOnColumn {
            get {
                if ((this.mCreatedOnColumn != null)) {
                    return this.mCreatedOnColumn;
                }
                // CreatedOn, CreatedBy, ModifiedOn and ModifiedBy get no insert or update
                // expressions in UpdateTableMappingInfo. RowVersion is the only column given one
                // there.
                this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        
        /// <summary>
        ///Gets the CreatedBy column.
        ///</summary>
        public DataColumn CreatedByColumn {
            get {
                if ((this.mCreatedByColumn != null)) {
                    return this.mCreatedByColumn;
                }
                this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        
        /// <summary>
        ///Gets the ModifiedOn column.
        ///</summary>
        public DataColumn ModifiedOnColumn {
            get {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        
        /// <summary>
        ///Gets the ModifiedBy column.
        ///</summary>
        public DataColumn ModifiedByColumn {
            get {
                if ((this.mModifiedByColumn != null)) {
                    return this.mModifiedByColumn;
                }
                this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsImport column.
        ///</summary>
        public DataColumn IsImportColumn {
            get {
                if ((this.mIsImportColumn != null)) {
                    return this.mIsImportColumn;
                }
                // IsImport, IsExport and IsOffline are three independent columns. This class
                // enforces no rule between their values.
                this.mIsImportColumn = base.GetColumn("IsImport", true);
                return this.mIsImportColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsExport column.
        ///</summary>
        public DataColumn IsExportColumn {
            get {
                if ((this.mIsExportColumn != null)) {
                    return this.mIsExportColumn;
                }
                this.mIsExportColumn = base.GetColumn("IsExport", true);
                return this.mIsExportColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsOffline column.
        ///</summary>
        public DataColumn IsOfflineColumn {
            get {
                if ((this.mIsOfflineColumn != null)) {
                    return this.mIsOfflineColumn;
                }
                this.mIsOfflineColumn = base.GetColumn("IsOffline", true);
                return this.mIsOfflineColumn;
            }
        }
        
        /// <summary>
        ///Gets the Master column.
        ///</summary>
        public DataColumn MasterColumn {
            get {
                if ((this.mMasterColumn != null)) {
                    return this.mMasterColumn;
                }
                // Master, House and Split are plain name lookups like the rest; none of them takes
                // part in the mapping's concurrency setup.
                this.mMasterColumn = base.GetColumn("Master", true);
                return this.mMasterColumn;
            }
        }
        
        /// <summary>
        ///Gets the House column.
        ///</summary>
        public DataColumn HouseColumn {
            get {
                if ((this.mHouseColumn != null)) {
                    return this.mHouseColumn;
                }
                this.mHouseColumn = base.GetColumn("House", true);
                return this.mHouseColumn;
            }
        }
        
        /// <summary>
        ///Gets the Split column.
        ///</summary>
        public DataColumn SplitColumn {
            get {
                if ((this.mSplitColumn != null)) {
                    return this.mSplitColumn;
                }
                this.mSplitColumn = base.GetColumn("Split", true);
                return this.mSplitColumn;
            }
        }
        
        /// <summary>
        ///Gets the GoodsLocation column.
        ///</summary>
        public DataColumn GoodsLocationColumn {
            get {
                if ((this.mGoodsLocationColumn != null)) {
                    return this.mGoodsLocationColumn;
                }
                this.mGoodsLocationColumn = base.GetColumn("GoodsLocation", true);
                return this.mGoodsLocationColumn;
            }
        }
        
        /// <summary>
        ///Gets the TaxPointDate column.
        ///</summary>
        public DataColumn TaxPointDateColumn {
            get {
                if ((this.mTaxPointDateColumn != null)) {
                    return this.mTaxPointDateColumn;
                }
                this.mTaxPointDateColumn = base.GetColumn("TaxPointDate", true);
                return this.mTaxPointDateColumn;
            }
        }
        
        /// <summary>
        ///Gets the CdsDeclarationID column.
        ///</summary>
        public DataColumn CdsDeclarationIDColumn {
            get {
                if ((this.mCdsDeclarationIDColumn != null)) {
                    return this.mCdsDeclarationIDColumn;
                }
                // CdsDeclarationID is resolved separately from DeclarationID and
                // DeclarationIdentifier, with its own field.
                this.mCdsDeclarationIDColumn = base.GetColumn("CdsDeclarationID", true);
                return this.mCdsDeclarationIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the SellerEori column.
        ///</summary>
        public DataColumn SellerEoriColumn {
            get {
                if ((this.mSellerEoriColumn != null)) {
                    return this.mSellerEoriColumn;
                }
                this.mSellerEoriColumn = base.GetColumn("SellerEori", true);
                return this.mSellerEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the SellerName column.
        ///</summary>
        public DataColumn SellerNameColumn {
            get {
                if ((this.mSellerNameColumn != null)) {
                    return this.mSellerNameColumn;
                }
                this.mSellerNameColumn = base.GetColumn("SellerName", true);
                return this.mSellerNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the SellerShortCode column.
        ///</summary>
        public DataColumn SellerShortCodeColumn {
            get {
                if ((this.mSellerShortCodeColumn != null)) {
                    return this.mSellerShortCodeColumn;
                }
                this.mSellerShortCodeColumn = base.GetColumn("SellerShortCode", true);
                return this.mSellerShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderSellerEori column.
        ///</summary>
        public DataColumn HeaderSellerEoriColumn {
            get {
                if ((this.mHeaderSellerEoriColumn != null)) {
                    return this.mHeaderSellerEoriColumn;
                }
                this.mHeaderSellerEoriColumn = base.GetColumn("HeaderSellerEori", true);
                return this.mHeaderSellerEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderSellerName column.
        ///</summary>
        public DataColumn HeaderSellerNameColumn {
            get {
                if ((this.mHeaderSellerNameColumn != null)) {
                    return this.mHeaderSellerNameColumn;
                }
                this.mHeaderSellerNameColumn = base.GetColumn("HeaderSellerName", true);
                return this.mHeaderSellerNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderSellerShortCode column.
        ///</summary>
        public DataColumn HeaderSellerShortCodeColumn {
            get {
                if ((this.mHeaderSellerShortCodeColumn != null)) {
                    return this.mHeaderSellerShortCodeColumn;
                }
                this.mHeaderSellerShortCodeColumn = base.GetColumn("HeaderSellerShortCode", true);
                return this.mHeaderSellerShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the BuyerEori column.
        ///</summary>
        public DataColumn BuyerEoriColumn {
            get {
                if ((this.mBuyerEoriColumn != null)) {
                    return this.mBuyerEoriColumn;
                }
                this.mBuyerEoriColumn = base.GetColumn("BuyerEori", true);
                return this.mBuyerEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the BuyerName column.
        ///</summary>
        public DataColumn BuyerNameColumn {
            get {
                if ((this.mBuyerNameColumn != null)) {
                    return this.mBuyerNameColumn;
                }
                this.mBuyerNameColumn = base.GetColumn("BuyerName", true);
                return this.mBuyerNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the BuyerShortCode column.
        ///</summary>
        public DataColumn BuyerShortCodeColumn {
            get {
                if ((this.mBuyerShortCodeColumn != null)) {
                    return this.mBuyerShortCodeColumn;
                }
                this.mBuyerShortCodeColumn = base.GetColumn("BuyerShortCode", true);
                return this.mBuyerShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderBuyerEori column.
        ///</summary>
        public DataColumn HeaderBuyerEoriColumn {
            get {
                if ((this.mHeaderBuyerEoriColumn != null)) {
                    return this.mHeaderBuyerEoriColumn;
                }
                this.mHeaderBuyerEoriColumn = base.GetColumn("HeaderBuyerEori", true);
                return this.mHeaderBuyerEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderBuyerName column.
        ///</summary>
        public DataColumn HeaderBuyerNameColumn {
            get {
                if ((this.mHeaderBuyerNameColumn != null)) {
                    return this.mHeaderBuyerNameColumn;
                }
                this.mHeaderBuyerNameColumn = base.GetColumn("HeaderBuyerName", true);
                return this.mHeaderBuyerNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderBuyerShortCode column.
        ///</summary>
        public DataColumn HeaderBuyerShortCodeColumn {
            get {
                if ((this.mHeaderBuyerShortCodeColumn != null)) {
                    return this.mHeaderBuyerShortCodeColumn;
                }
                this.mHeaderBuyerShortCodeColumn = base.GetColumn("HeaderBuyerShortCode", true);
                return this.mHeaderBuyerShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderRepresentativeEori column.
        ///</summary>
        public DataColumn HeaderRepresentativeEoriColumn {
            get {
                if ((this.mHeaderRepresentativeEoriColumn != null)) {
                    return this.mHeaderRepresentativeEoriColumn;
                }
                this.mHeaderRepresentativeEoriColumn = base.GetColumn("HeaderRepresentativeEori", true);
                return this.mHeaderRepresentativeEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderRepresentativeName column.
        ///</summary>
        public DataColumn HeaderRepresentativeNameColumn {
            get {
                if ((this.mHeaderRepresentativeNameColumn != null)) {
                    return this.mHeaderRepresentativeNameColumn;
                }
                this.mHeaderRepresentativeNameColumn = base.GetColumn("HeaderRepresentativeName", true);
                return this.mHeaderRepresentativeNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderRepresentativeShortCode column.
        ///</summary>
        public DataColumn HeaderRepresentativeShortCodeColumn {
            get {
                if ((this.mHeaderRepresentativeShortCodeColumn != null)) {
                    return this.mHeaderRepresentativeShortCodeColumn;
                }
                // Representative appears only with the Header prefix; there is no unprefixed
                // representative triplet among these columns.
                this.mHeaderRepresentativeShortCodeColumn = base.GetColumn("HeaderRepresentativeShortCode", true);
                return this.mHeaderRepresentativeShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the ExporterEori column.
        ///</summary>
        public DataColumn ExporterEoriColumn {
            get {
                if ((this.mExporterEoriColumn != null)) {
                    return this.mExporterEoriColumn;
                }
                this.mExporterEoriColumn = base.GetColumn("ExporterEori", true);
                return this.mExporterEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the ExporterName column.
        ///</summary>
        public DataColumn ExporterNameColumn {
            get {
                if ((this.mExporterNameColumn != null)) {
                    return this.mExporterNameColumn;
                }
                this.mExporterNameColumn = base.GetColumn("ExporterName", true);
                return this.mExporterNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the ExporterShortCode column.
        ///</summary>
        public DataColumn ExporterShortCodeColumn {
            get {
                if ((this.mExporterShortCodeColumn != null)) {
                    return this.mExporterShortCodeColumn;
                }
                this.mExporterShortCodeColumn = base.GetColumn("ExporterShortCode", true);
                return this.mExporterShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderExporterEori column.
        ///</summary>
        public DataColumn HeaderExporterEoriColumn {
            get {
                if ((this.mHeaderExporterEoriColumn != null)) {
                    return this.mHeaderExporterEoriColumn;
                }
                this.mHeaderExporterEoriColumn = base.GetColumn("HeaderExporterEori", true);
                return this.mHeaderExporterEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderExporterName column.
        ///</summary>
        public DataColumn HeaderExporterNameColumn {
            get {
                if ((this.mHeaderExporterNameColumn != null)) {
                    return this.mHeaderExporterNameColumn;
                }
                this.mHeaderExporterNameColumn = base.GetColumn("HeaderExporterName", true);
                return this.mHeaderExporterNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderExporterShortCode column.
        ///</summary>
        public DataColumn HeaderExporterShortCodeColumn {
            get {
                if ((this.mHeaderExporterShortCodeColumn != null)) {
                    return this.mHeaderExporterShortCodeColumn;
                }
                this.mHeaderExporterShortCodeColumn = base.GetColumn("HeaderExporterShortCode", true);
                return this.mHeaderExporterShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderImporterEori column.
        ///</summary>
        public DataColumn HeaderImporterEoriColumn {
            get {
                if ((this.mHeaderImporterEoriColumn != null)) {
                    return this.mHeaderImporterEoriColumn;
                }
                this.mHeaderImporterEoriColumn = base.GetColumn("HeaderImporterEori", true);
                return this.mHeaderImporterEoriColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderImporterName column.
        ///</summary>
        public DataColumn HeaderImporterNameColumn {
            get {
                if ((this.mHeaderImporterNameColumn != null)) {
                    return this.mHeaderImporterNameColumn;
                }
                this.mHeaderImporterNameColumn = base.GetColumn("HeaderImporterName", true);
                return this.mHeaderImporterNameColumn;
            }
        }
        
        /// <summary>
        ///Gets the HeaderImporterShortCode column.
        ///</summary>
        public DataColumn HeaderImporterShortCodeColumn {
            get {
                if ((this.mHeaderImporterShortCodeColumn != null)) {
                    return this.mHeaderImporterShortCodeColumn;
                }
                // Importer also appears only with the Header prefix, while Exporter has both an
                // unprefixed and a Header triplet.
                this.mHeaderImporterShortCodeColumn = base.GetColumn("HeaderImporterShortCode", true);
                return this.mHeaderImporterShortCodeColumn;
            }
        }
        
        /// <summary>
        ///Gets the RowVersion column.
        ///</summary>
        public DataColumn RowVersionColumn {
            // The column returned here holds the value UpdateTableMappingInfo sets to 0 on insert
            // and raises by one on each update.
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        
        /// <summary>
        ///Gets the BorderTransportMode column.
        ///</summary>
        public DataColumn BorderTransportModeColumn {
            get {
                if ((this.mBorderTransportModeColumn != null)) {
                    return this.mBorderTransportModeColumn;
                }
                this.mBorderTransportModeColumn = base.GetColumn("BorderTransportMode", true);
                return this.mBorderTransportModeColumn;
            }
        }
        
        /// <summary>
        ///Gets the LocalReferenceNumber column.
        ///</summary>
        public DataColumn LocalReferenceNumberColumn {
            get {
                if ((this.mLocalReferenceNumberColumn != null)) {
                    return this.mLocalReferenceNumberColumn;
                }
                this.mLocalReferenceNumberColumn = base.GetColumn("LocalReferenceNumber", true);
                return this.mLocalReferenceNumberColumn;
            }
        }
        
        /// <summary>
        ///Gets the DeclarationIdentifier column.
        ///</summary>
        public DataColumn DeclarationIdentifierColumn {
            get {
                if ((this.mDeclarationIdentifierColumn != null)) {
                    return this.mDeclarationIdentifierColumn;
                }
                this.mDeclarationIdentifierColumn = base.GetColumn("DeclarationIdentifier", true);
                return this.mDeclarationIdentifierColumn;
            }
        }
        
        /// <summary>
        ///Gets the PvaUsed column.
        ///</summary>
        public DataColumn PvaUsedColumn {
            get {
                if ((this.mPvaUsedColumn != null)) {
                    return this.mPvaUsedColumn;
                }
                // PvaUsed is resolved through the same lazy lookup; this class gives it no default
                // value or expression.
                this.mPvaUsedColumn = base.GetColumn("PvaUsed", true);
                return this.mPvaUsedColumn;
            }
        }
        
        /// <summary>
        ///Gets the IsTraderDressRehearsal column.
        ///</summary>
        public DataColumn IsTraderDressRehearsalColumn {
            get {
                if ((this.mIsTraderDressRehearsalColumn != null)) {
                    return this.mIsTraderDressRehearsalColumn;
                }
                // IsTraderDressRehearsal is an ordinary mapped column with the same
                // cache-then-lookup getter as the others.
                this.mIsTraderDressRehearsalColumn = base.GetColumn("IsTraderDressRehearsal", true);
                return this.mIsTraderDressRehearsalColumn;
            }
        }
        
        /// <summary>
        ///Gets the NumberOfItems column.
        ///</summary>
        public DataColumn NumberOfItemsColumn {
            get {
                if ((this.mNumberOfItemsColumn != null)) {
                    return this.mNumberOfItemsColumn;
                }
                // Last of the 106 lazy getters. InitColumnProperties reads it last, so by the end
                // of that method every getter has run its lookup.
                this.mNumberOfItemsColumn = base.GetColumn("NumberOfItems", true);
                return this.mNumberOfItemsColumn;
            }
        }

        /// <summary>
        /// Builds the mapping object returned to the base class. It holds the source owner and
        /// table, the concurrency column, the requested columns, and one column mapping for each
        /// DataColumn.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // A new RdbTableMappingInfo is created on each call and bound to this table instance.
            RdbTableMappingInfo map = new RdbTableMappingInfo(this);

            // The owner Declaration and the table DeclarationSearch together name the source
            // object; changing either string points reads and writes at a different object.
            map.SourceOwnerName = "Declaration";
            map.SourceTableName = "DeclarationSearch";

            // Named as the concurrency column and, through UpdateTableMappingInfo, raised by one
            // on each update: a row read at 4 is written back as 5.
            map.ConcurrencyColumnName = "RowVersion";
            // "*" requests every column of the source instead of a named list; the mappings below
            // decide which source column goes to which DataColumn.
            map.SourceColumnNames         = "*";

            // ColumnMappings is the ADO.NET DataColumnMappingCollection of the mapping's
            // DataTableMapping. In each Add, the first argument is the source column name and the
            // second is the DataColumn name.
            DataColumnMappingCollection columnMappings = map.TableMapping.ColumnMappings;
            // Clearing first means the collection holds only the 106 entries added below, whatever
            // the new mapping object started with.
            columnMappings.Clear();
    
            // Add all column mappings.
            columnMappings.Add("DeclarationWarehouseID", "DeclarationWarehouseID");
            // Every pair maps a name to itself. If a source column is renamed, only the first
            // argument needs to change to keep the DataColumn name and its getter as they are.
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("DeclarationType", "DeclarationType");
            columnMappings.Add("Badge", "Badge");
            columnMappings.Add("BadgeAirportCode", "BadgeAirportCode");
            columnMappings.Add("TraderReference", "TraderReference");
            columnMappings.Add("DeclarationUcr", "DeclarationUcr");
            columnMappings.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
            columnMappings.Add("MasterUcr", "MasterUcr");
            columnMappings.Add("ConsignorEori", "ConsignorEori");
            columnMappings.Add("ConsignorName", "ConsignorName");
            columnMappings.Add("ConsignorShortCode", "ConsignorShortCode");
            columnMappings.Add("ConsigneeEori", "ConsigneeEori");
            columnMappings.Add("ConsigneeName", "ConsigneeName");
            columnMappings.Add("ConsigneeShortCode", "ConsigneeShortCode");
            columnMappings.Add("DeclarantEori", "DeclarantEori");
            columnMappings.Add("DeclarantName", "DeclarantName");
            columnMappings.Add("DeclarantShortCode", "DeclarantShortCode");
            columnMappings.Add("DocumentCode", "DocumentCode");
            columnMappings.Add("DocumentReference", "DocumentReference");
            columnMappings.Add("AiStatementCode", "AiStatementCode");
            columnMappings.Add("PreviousDocumentReference", "PreviousDocumentReference");
            columnMappings.Add("CommodityCode", "CommodityCode");
            columnMappings.Add("CustomsProcedureCode", "CustomsProcedureCode");
            columnMappings.Add("AcceptanceDate", "AcceptanceDate");
            columnMappings.Add("EntryEpu", "EntryEpu");
            columnMappings.Add("EntryNumber", "EntryNumber");
            columnMappings.Add("DateOfEntry", "DateOfEntry");
            // The same MovementreferenceNumber spelling is used on both sides, matching the getter
            // and the caption.
            columnMappings.Add("MovementreferenceNumber", "MovementreferenceNumber");
            columnMappings.Add("Route", "Route");
            columnMappings.Add("FirstDefermentNumber", "FirstDefermentNumber");
            columnMappings.Add("SecondDefermentNumber", "SecondDefermentNumber");
            columnMappings.Add("HeaderConsigneeEori", "HeaderConsigneeEori");
            columnMappings.Add("HeaderConsigneeName", "HeaderConsigneeName");
            columnMappings.Add("HeaderConsigneeShortCode", "HeaderConsigneeShortCode");
            columnMappings.Add("HeaderConsignorEori", "HeaderConsignorEori");
            columnMappings.Add("HeaderConsignorName", "HeaderConsignorName");
            columnMappings.Add("HeaderConsignorShortCode", "HeaderConsignorShortCode");
            columnMappings.Add("StatusOfExportEntry", "StatusOfExportEntry");
            columnMappings.Add("JobReference", "JobReference");
            columnMappings.Add("TotalDuty", "TotalDuty");
            columnMappings.Add("DutyPaid", "DutyPaid");
            columnMappings.Add("TotalVat", "TotalVat");
            columnMappings.Add("VatPaid", "VatPaid");
            columnMappings.Add("TotalOther", "TotalOther");
            columnMappings.Add("OtherRevenuePaid", "OtherRevenuePaid");
            columnMappings.Add("TotalRevenue", "TotalRevenue");
            columnMappings.Add("RevenuePaid", "RevenuePaid");
            columnMappings.Add("DeclarationStatus", "DeclarationStatus");
            columnMappings.Add("DeclarationStatusModified", "DeclarationStatusModified");
            columnMappings.Add("Ics", "Ics");
            columnMappings.Add("EntryStatus", "EntryStatus");
            columnMappings.Add("ContainerNo", "ContainerNo");
            columnMappings.Add("WarehouseID", "WarehouseID");
            columnMappings.Add("Representation", "Representation");
            columnMappings.Add("DispatchCountryCode", "DispatchCountryCode");
            columnMappings.Add("AirportOfLoadingCode", "AirportOfLoadingCode");
            columnMappings.Add("DestinationCountryCode", "DestinationCountryCode");
            columnMappings.Add("DocumentStatus", "DocumentStatus");
            columnMappings.Add("PreferenceCode", "PreferenceCode");
            columnMappings.Add("ItemDescription", "ItemDescription");
            columnMappings.Add("CountryOfOriginCode", "CountryOfOriginCode");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("IsImport", "IsImport");
            columnMappings.Add("IsExport", "IsExport");
            columnMappings.Add("IsOffline", "IsOffline");
            columnMappings.Add("Master", "Master");
            columnMappings.Add("House", "House");
            columnMappings.Add("Split", "Split");
            columnMappings.Add("GoodsLocation", "GoodsLocation");
            columnMappings.Add("TaxPointDate", "TaxPointDate");
            // CdsDeclarationID maps to itself like the rest; it is not set as the concurrency
            // column or given any insert or update expression.
            columnMappings.Add("CdsDeclarationID", "CdsDeclarationID");
            columnMappings.Add("SellerEori", "SellerEori");
            columnMappings.Add("SellerName", "SellerName");
            columnMappings.Add("SellerShortCode", "SellerShortCode");
            columnMappings.Add("HeaderSellerEori", "HeaderSellerEori");
            columnMappings.Add("HeaderSellerName", "HeaderSellerName");
            columnMappings.Add("HeaderSellerShortCode", "HeaderSellerShortCode");
            columnMappings.Add("BuyerEori", "BuyerEori");
            columnMappings.Add("BuyerName", "BuyerName");
            columnMappings.Add("BuyerShortCode", "BuyerShortCode");
            columnMappings.Add("HeaderBuyerEori", "HeaderBuyerEori");
            columnMappings.Add("HeaderBuyerName", "HeaderBuyerName");
            columnMappings.Add("HeaderBuyerShortCode", "HeaderBuyerShortCode");
            columnMappings.Add("HeaderRepresentativeEori", "HeaderRepresentativeEori");
            columnMappings.Add("HeaderRepresentativeName", "HeaderRepresentativeName");
            columnMappings.Add("HeaderRepresentativeShortCode", "HeaderRepresentativeShortCode");
            columnMappings.Add("ExporterEori", "ExporterEori");
            columnMappings.Add("ExporterName", "ExporterName");
            columnMappings.Add("ExporterShortCode", "ExporterShortCode");
            columnMappings.Add("HeaderExporterEori", "HeaderExporterEori");
            columnMappings.Add("HeaderExporterName", "HeaderExporterName");
            columnMappings.Add("HeaderExporterShortCode", "HeaderExporterShortCode");
            columnMappings.Add("HeaderImporterEori", "HeaderImporterEori");
            columnMappings.Add("HeaderImporterName", "HeaderImporterName");
            columnMappings.Add("HeaderImporterShortCode", "HeaderImporterShortCode");
            // RowVersion is mapped like any other column. Its special handling comes from
            // ConcurrencyColumnName above and from the expressions in UpdateTableMappingInfo.
            columnMappings.Add("RowVersion", "RowVersion");
            columnMappings.Add("BorderTransportMode", "BorderTransportMode");
            columnMappings.Add("LocalReferenceNumber", "LocalReferenceNumber");
            columnMappings.Add("DeclarationIdentifier", "DeclarationIdentifier");
            columnMappings.Add("PvaUsed", "PvaUsed");
            columnMappings.Add("IsTraderDressRehearsal", "IsTraderDressRehearsal");
            // Last of the 106 entries, one per cache field and per caption line. Keeping the three
            // lists the same length and spelling ensures every getter is backed by a mapped
            // column.
            columnMappings.Add("NumberOfItems", "NumberOfItems");
            // The map is handed back without being stored here; this method keeps no reference to
            // it.
            return map;
        }

        /// <summary>
        /// Adjusts the mapping after the base class has updated it by adding the row-version
        /// expressions for inserts and updates.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            
            // The base call goes first so the two RowVersion entries below are written last. If
            // the base class put its own RowVersion entries in these maps, calling it afterwards
            // would replace them.
            base.UpdateTableMappingInfo();

            // row-version
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
            // New rows start at version 0, and the update expression raises the stored value by
            // one each time: 0 after the insert, 1 after the first update, 2 after the second.
            // Both entries are written as expressions, which is why the update one can refer to
            // the column itself.
            TableMappingInfo.ColumnInsertMap["RowVersion"] = "0";
        }

        /// <summary>
        /// Runs the base column setup and then sets each caption to the column's own name. Reading
        /// each getter here also fills all 106 cache fields.
        /// </summary>
        public override void InitColumnProperties() {
            // The base call comes first, so any caption it sets for these columns is overwritten
            // by the lines below.
            base.InitColumnProperties();
            // Each line resolves its column through the lazy getter. If GetColumn returned null
            // for a name, setting Caption would throw a NullReferenceException at that line.
            DeclarationWarehouseIDColumn.Caption = "DeclarationWarehouseID";
            DeclarationIDColumn.Caption = "DeclarationID";
            DeclarationTypeColumn.Caption = "DeclarationType";
            BadgeColumn.Caption = "Badge";
            BadgeAirportCodeColumn.Caption = "BadgeAirportCode";
            TraderReferenceColumn.Caption = "TraderReference";
            DeclarationUcrColumn.Caption = "DeclarationUcr";
            DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
            MasterUcrColumn.Caption = "MasterUcr";
            ConsignorEoriColumn.Caption = "ConsignorEori";
            ConsignorNameColumn.Caption = "ConsignorName";
            ConsignorShortCodeColumn.Caption = "ConsignorShortCode";
            ConsigneeEoriColumn.Caption = "ConsigneeEori";
            ConsigneeNameColumn.Caption = "ConsigneeName";
            ConsigneeShortCodeColumn.Caption = "ConsigneeShortCode";
            DeclarantEoriColumn.Caption = "DeclarantEori";
            DeclarantNameColumn.Caption = "DeclarantName";
            DeclarantShortCodeColumn.Caption = "DeclarantShortCode";
            DocumentCodeColumn.Caption = "DocumentCode";
            DocumentReferenceColumn.Caption = "DocumentReference";
            AiStatementCodeColumn.Caption = "AiStatementCode";
            PreviousDocumentReferenceColumn.Caption = "PreviousDocumentReference";
            CommodityCodeColumn.Caption = "CommodityCode";
            CustomsProcedureCodeColumn.Caption = "CustomsProcedureCode";
            AcceptanceDateColumn.Caption = "AcceptanceDate";
            EntryEpuColumn.Caption = "EntryEpu";
            EntryNumberColumn.Caption = "EntryNumber";
            DateOfEntryColumn.Caption = "DateOfEntry";
            MovementreferenceNumberColumn.Caption = "MovementreferenceNumber";
            RouteColumn.Caption = "Route";
            FirstDefermentNumberColumn.Caption = "FirstDefermentNumber";
            SecondDefermentNumberColumn.Caption = "SecondDefermentNumber";
            HeaderConsigneeEoriColumn.Caption = "HeaderConsigneeEori";
            HeaderConsigneeNameColumn.Caption = "HeaderConsigneeName";
            HeaderConsigneeShortCodeColumn.Caption = "HeaderConsigneeShortCode";
            HeaderConsignorEoriColumn.Caption = "HeaderConsignorEori";
            HeaderConsignorNameColumn.Caption = "HeaderConsignorName";
            HeaderConsignorShortCodeColumn.Caption = "HeaderConsignorShortCode";
            StatusOfExportEntryColumn.Caption = "StatusOfExportEntry";
            JobReferenceColumn.Caption = "JobReference";
            TotalDutyColumn.Caption = "TotalDuty";
            DutyPaidColumn.Caption = "DutyPaid";
            TotalVatColumn.Caption = "TotalVat";
            VatPaidColumn.Caption = "VatPaid";
            TotalOtherColumn.Caption = "TotalOther";
            OtherRevenuePaidColumn.Caption = "OtherRevenuePaid";
            TotalRevenueColumn.Caption = "TotalRevenue";
            RevenuePaidColumn.Caption = "RevenuePaid";
            DeclarationStatusColumn.Caption = "DeclarationStatus";
            DeclarationStatusModifiedColumn.Caption = "DeclarationStatusModified";
            IcsColumn.Caption = "Ics";
            EntryStatusColumn.Caption = "EntryStatus";
            ContainerNoColumn.Caption = "ContainerNo";
            // WarehouseID gets its own caption, separate from DeclarationWarehouseID, matching the
            // two separate getters.
            WarehouseIDColumn.Caption = "WarehouseID";
            RepresentationColumn.Caption = "Representation";
            DispatchCountryCodeColumn.Caption = "DispatchCountryCode";
            AirportOfLoadingCodeColumn.Caption = "AirportOfLoadingCode";
            DestinationCountryCodeColumn.Caption = "DestinationCountryCode";
            DocumentStatusColumn.Caption = "DocumentStatus";
            PreferenceCodeColumn.Caption = "PreferenceCode";
            ItemDescriptionColumn.Caption = "ItemDescription";
            CountryOfOriginCodeColumn.Caption = "CountryOfOriginCode";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            IsImportColumn.Caption = "IsImport";
            IsExportColumn.Caption = "IsExport";
            IsOfflineColumn.Caption = "IsOffline";
            MasterColumn.Caption = "Master";
            HouseColumn.Caption = "House";
            SplitColumn.Caption = "Split";
            GoodsLocationColumn.Caption = "GoodsLocation";
            TaxPointDateColumn.Caption = "TaxPointDate";
            CdsDeclarationIDColumn.Caption = "CdsDeclarationID";
            SellerEoriColumn.Caption = "SellerEori";
            SellerNameColumn.Caption = "SellerName";
            SellerShortCodeColumn.Caption = "SellerShortCode";
            HeaderSellerEoriColumn.Caption = "HeaderSellerEori";
            HeaderSellerNameColumn.Caption = "HeaderSellerName";
            HeaderSellerShortCodeColumn.Caption = "HeaderSellerShortCode";
            BuyerEoriColumn.Caption = "BuyerEori";
            BuyerNameColumn.Caption = "BuyerName";
            BuyerShortCodeColumn.Caption = "BuyerShortCode";
            HeaderBuyerEoriColumn.Caption = "HeaderBuyerEori";
            HeaderBuyerNameColumn.Caption = "HeaderBuyerName";
            HeaderBuyerShortCodeColumn.Caption = "HeaderBuyerShortCode";
            HeaderRepresentativeEoriColumn.Caption = "HeaderRepresentativeEori";
            HeaderRepresentativeNameColumn.Caption = "HeaderRepresentativeName";
            HeaderRepresentativeShortCodeColumn.Caption = "HeaderRepresentativeShortCode";
            ExporterEoriColumn.Caption = "ExporterEori";
            ExporterNameColumn.Caption = "ExporterName";
            ExporterShortCodeColumn.Caption = "ExporterShortCode";
            HeaderExporterEoriColumn.Caption = "HeaderExporterEori";
            HeaderExporterNameColumn.Caption = "HeaderExporterName";
            HeaderExporterShortCodeColumn.Caption = "HeaderExporterShortCode";
            HeaderImporterEoriColumn.Caption = "HeaderImporterEori";
            HeaderImporterNameColumn.Caption = "HeaderImporterName";
            HeaderImporterShortCodeColumn.Caption = "HeaderImporterShortCode";
            // As with every other column in this method, the caption is identical to the column
            // name; none is given a display text that differs from its name.
            RowVersionColumn.Caption = "RowVersion";
            BorderTransportModeColumn.Caption = "BorderTransportMode";
            LocalReferenceNumberColumn.Caption = "LocalReferenceNumber";
            DeclarationIdentifierColumn.Caption = "DeclarationIdentifier";
            PvaUsedColumn.Caption = "PvaUsed";
            IsTraderDressRehearsalColumn.Caption = "IsTraderDressRehearsal";
            // Last caption line. The order follows the field and mapping order, so a missing
            // column shows up as an exception at its own line.
            NumberOfItemsColumn.Caption = "NumberOfItems";
        }
    }
}
