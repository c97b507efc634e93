/*
 * Describes one database table as a typed DataTable whose rows are ErtsInventory objects, and maps
 * it onto the source table ErtsInventory owned by Ccsuk. The base table calls NewRowFromBuilder
 * and GetRowType whenever it needs rows. It calls CreateTableMappingInfo and
 * UpdateTableMappingInfo to learn how columns move between the source and this table, and which
 * column carries the concurrency stamp. The 52 column properties share one pattern: each resolves
 * its column by name on first read and keeps it in a private field. InitColumnProperties reads
 * every one of them after the base has set up its columns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Typed inventory table with one cached DataColumn field and one property per mapped column.
    /// Every column name appears in three places: the getter's GetColumn call, the second argument
    /// of a mapping entry, and a caption in InitColumnProperties. Adding, removing or renaming a
    /// column means editing all three, plus the field.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class ErtsInventoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        /// <summary>
        /// Each of these 52 fields starts null and is filled by its property on first read. The
        /// properties never reset a field, so once a column is found the same DataColumn instance
        /// is returned for the life of the table.
        /// </summary>
        private DataColumn mErtsInventoryIDColumn;
        private DataColumn mParentErtsInventoryIDColumn;
        /// <summary>
        /// Backs OriginUnLocationIDColumn. This is one of only two columns whose in-memory name
        /// differs from the source column name given in CreateTableMappingInfo.
        /// </summary>
        private DataColumn mOriginUnLocationIDColumn;
        private DataColumn mDestinationUnLocationIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mSdcCodeIDColumn;
        private DataColumn mCarrierIDColumn;
        private DataColumn mNominatedAgentIDColumn;
        private DataColumn mCustomsStatusIDColumn;
        private DataColumn mErtsInventoryStatusIDColumn;
        private DataColumn mBorderTransportModeIDColumn;
        private DataColumn mConsignmentCategoryIDColumn;
        private DataColumn mConsignmentStateIDColumn;
        /// <summary>
        /// Backs the PreviousShedId column, the one name here ending in Id rather than ID. That
        /// spelling is repeated exactly in its getter, mapping and caption.
        /// </summary>
        private DataColumn mPreviousShedIdColumn;
        private DataColumn mAirWaybillPrefixColumn;
        private DataColumn mAirWaybillMasterColumn;
        private DataColumn mAirWaybillHouseColumn;
        private DataColumn mAirWaybillSplitReferenceColumn;
        private DataColumn mPiecesExpectedColumn;
        private DataColumn mPiecesReceivedColumn;
        private DataColumn mGrossWeightColumn;
        private DataColumn mFlightNumberColumn;
        private DataColumn mFlightDateColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mConsolReferenceColumn;
        private DataColumn mReleaseNoteCommentsColumn;
        private DataColumn mPackagesAndMarksColumn;
        private DataColumn mStatus1SetColumn;
        private DataColumn mOldStatus1SetColumn;
        private DataColumn mStatus2SetColumn;
        private DataColumn mIsPreArrivalColumn;
        private DataColumn mCustomsSummaryTextColumn;
        private DataColumn mCustomsSummaryTimeColumn;
        private DataColumn mAgentReferenceColumn;
        private DataColumn mNominatedAgentSetColumn;
        private DataColumn mLastSplitReferenceColumn;
        private DataColumn mFrcTransmissionRequiredColumn;
        private DataColumn mDataModifiedColumn;
        private DataColumn mPiecesDeliveredColumn;
        private DataColumn mFinalisedColumn;
        private DataColumn mFinalisationNotesColumn;
        private DataColumn mP5ArrivalDateColumn;
        private DataColumn mIsRecordDeletedColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        /// <summary>
        /// Backs the column that CreateTableMappingInfo names as the concurrency column and that
        /// UpdateTableMappingInfo gives a computed update entry.
        /// </summary>
        private DataColumn mRowVersionColumn;
        private DataColumn mTemporaryStorageEndDateColumn;
        private DataColumn mStatus1EventPublishedColumn;
        private DataColumn mMovementReferenceNumberColumn;
        private DataColumn mExternalReferenceColumn;

        /// <summary>
        /// Default constructor, used when a table is created in code. All column setup is left to
        /// the base and to InitColumnProperties.
        /// </summary>
        public ErtsInventoryDataTable() : base() {
        }

        /// <summary>
        /// Deserialization constructor, needed because the class is marked Serializable and
        /// DataTable restores itself through this signature. The column fields are not restored
        /// here; they start null and each getter resolves its column again on first read.
        /// </summary>
        protected ErtsInventoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        /// <summary>
        /// Called by the base DataTable whenever it builds a row, for example from NewRow or while
        /// loading data. Returning ErtsInventory here means every row in this table can be cast to
        /// that type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ErtsInventory(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type NewRowFromBuilder creates, because DataTable uses this type when
        /// it makes row arrays. If the two disagreed, storing the built rows into those arrays
        /// would fail.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(ErtsInventory);
        }

        /// <summary>
        /// Returns the fixed key "default", which the persistence base uses to choose a data source
        /// for this table. Every instance returns the same key.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }


        #region Property ErtsInventoryIDColumn
        /// <summary>
        /// Returns the ErtsInventoryID column. It is looked up by name on the first read and
        /// afterwards served straight from mErtsInventoryIDColumn.
        /// </summary>
        public DataColumn ErtsInventoryIDColumn {
            get {
                // A non-null field means an earlier read already found the column, so the name
                // lookup is skipped.
                if ((this.mErtsInventoryIDColumn != null)) {
                    return this.mErtsInventoryIDColumn;
                }
                // Asks the base GetColumn for the column, passing true as every getter in this
                // class does. If the result were null, the field would stay null and the next read
                // would look the column up again.
                this.mErtsInventoryIDColumn = base.GetColumn("ErtsInventoryID", true);
                return this.mErtsInventoryIDColumn;
            }
        }
        #endregion

        #region Property ParentErtsInventoryIDColumn
        /// <summary>
        /// Column ParentErtsInventoryID. It has the same name in memory and in the source,
        /// according to its mapping entry, and is resolved once, then cached.
        /// </summary>
        public DataColumn ParentErtsInventoryIDColumn {
            get {
                if ((this.mParentErtsInventoryIDColumn != null)) {
                    return this.mParentErtsInventoryIDColumn;
                }
                this.mParentErtsInventoryIDColumn = base.GetColumn("ParentErtsInventoryID", true);
                return this.mParentErtsInventoryIDColumn;
            }
        }
        #endregion

        #region Property OriginUnLocationIDColumn
        /// <summary>
        /// The in-memory name is OriginUnLocationID, but the mapping fills it from the source
        /// column OriginLocationID. InitColumnProperties captions it with the source name, so a
        /// rename must touch the getter, the mapping and the caption together.
        /// </summary>
        public DataColumn OriginUnLocationIDColumn {
            get {
                if ((this.mOriginUnLocationIDColumn != null)) {
                    return this.mOriginUnLocationIDColumn;
                }
                this.mOriginUnLocationIDColumn = base.GetColumn("OriginUnLocationID", true);
                return this.mOriginUnLocationIDColumn;
            }
        }
        #endregion

        #region Property DestinationUnLocationIDColumn
        /// <summary>
        /// Like the origin column, this reads the in-memory name DestinationUnLocationID. Its data
        /// arrives from the source column DestinationLocationID, and its caption shows that source
        /// name.
        /// </summary>
        public DataColumn DestinationUnLocationIDColumn {
            get {
                if ((this.mDestinationUnLocationIDColumn != null)) {
                    return this.mDestinationUnLocationIDColumn;
                }
                this.mDestinationUnLocationIDColumn = base.GetColumn("DestinationUnLocationID", true);
                return this.mDestinationUnLocationIDColumn;
            }
        }
        #endregion

        #region Property BadgeIDColumn
        /// <summary>
        /// Column BadgeID. It is mapped one to one with the source column of the same name and
        /// cached in mBadgeIDColumn after the first lookup.
        /// </summary>
        public DataColumn BadgeIDColumn {
            get {
                if ((this.mBadgeIDColumn != null)) {
                    return this.mBadgeIDColumn;
                }
                this.mBadgeIDColumn = base.GetColumn("BadgeID", true);
                return this.mBadgeIDColumn;
            }
        }
        #endregion

        #region Property SdcCodeIDColumn
        /// <summary>
        /// Column SdcCodeID, looked up once under that exact name. A changed spelling here would
        /// have to match the mapping entry SdcCodeID as well.
        /// </summary>
        public DataColumn SdcCodeIDColumn {
            get {
                if ((this.mSdcCodeIDColumn != null)) {
                    return this.mSdcCodeIDColumn;
                }
                this.mSdcCodeIDColumn = base.GetColumn("SdcCodeID", true);
                return this.mSdcCodeIDColumn;
            }
        }
        #endregion

        #region Property CarrierIDColumn
        /// <summary>
        /// Column CarrierID. It is resolved lazily and cached, and its value comes from the
        /// identically named source column.
        /// </summary>
        public DataColumn CarrierIDColumn {
            get {
                if ((this.mCarrierIDColumn != null)) {
                    return this.mCarrierIDColumn;
                }
                this.mCarrierIDColumn = base.GetColumn("CarrierID", true);
                return this.mCarrierIDColumn;
            }
        }
        #endregion

        #region Property NominatedAgentIDColumn
        /// <summary>
        /// Column NominatedAgentID, a separate column from NominatedAgentSet further down. Each has
        /// its own field and mapping entry.
        /// </summary>
        public DataColumn NominatedAgentIDColumn {
            get {
                if ((this.mNominatedAgentIDColumn != null)) {
                    return this.mNominatedAgentIDColumn;
                }
                this.mNominatedAgentIDColumn = base.GetColumn("NominatedAgentID", true);
                return this.mNominatedAgentIDColumn;
            }
        }
        #endregion

        #region Property CustomsStatusIDColumn
        /// <summary>
        /// Column CustomsStatusID, fetched by name on first use and then reused from its field.
        /// </summary>
        public DataColumn CustomsStatusIDColumn {
            get {
                if ((this.mCustomsStatusIDColumn != null)) {
                    return this.mCustomsStatusIDColumn;
                }
                this.mCustomsStatusIDColumn = base.GetColumn("CustomsStatusID", true);
                return this.mCustomsStatusIDColumn;
            }
        }
        #endregion

        #region Property ErtsInventoryStatusIDColumn
        /// <summary>
        /// Column ErtsInventoryStatusID. It keeps its own cached field, distinct from
        /// CustomsStatusID above, and maps to the same-named source column.
        /// </summary>
        public DataColumn ErtsInventoryStatusIDColumn {
            get {
                if ((this.mErtsInventoryStatusIDColumn != null)) {
                    return this.mErtsInventoryStatusIDColumn;
                }
                this.mErtsInventoryStatusIDColumn = base.GetColumn("ErtsInventoryStatusID", true);
                return this.mErtsInventoryStatusIDColumn;
            }
        }
        #endregion

        #region Property BorderTransportModeIDColumn
        /// <summary>
        /// Column BorderTransportModeID. It is found on the first read and returned from the field
        /// thereafter.
        /// </summary>
        public DataColumn BorderTransportModeIDColumn {
            get {
                if ((this.mBorderTransportModeIDColumn != null)) {
                    return this.mBorderTransportModeIDColumn;
                }
                this.mBorderTransportModeIDColumn = base.GetColumn("BorderTransportModeID", true);
                return this.mBorderTransportModeIDColumn;
            }
        }
        #endregion

        #region Property ConsignmentCategoryIDColumn
        /// <summary>
        /// Column ConsignmentCategoryID, one of two neighbouring consignment columns. Each is
        /// looked up by its own name.
        /// </summary>
        public DataColumn ConsignmentCategoryIDColumn {
            get {
                if ((this.mConsignmentCategoryIDColumn != null)) {
                    return this.mConsignmentCategoryIDColumn;
                }
                this.mConsignmentCategoryIDColumn = base.GetColumn("ConsignmentCategoryID", true);
                return this.mConsignmentCategoryIDColumn;
            }
        }
        #endregion

        #region Property ConsignmentStateIDColumn
        /// <summary>
        /// Column ConsignmentStateID. It is resolved once and cached, and its mapping and caption
        /// both use the same name.
        /// </summary>
        public DataColumn ConsignmentStateIDColumn {
            get {
                if ((this.mConsignmentStateIDColumn != null)) {
                    return this.mConsignmentStateIDColumn;
                }
                this.mConsignmentStateIDColumn = base.GetColumn("ConsignmentStateID", true);
                return this.mConsignmentStateIDColumn;
            }
        }
        #endregion

        #region Property PreviousShedIdColumn
        /// <summary>
        /// Column PreviousShedId. Note the lower-case d: the GetColumn name, mapping and caption
        /// all use this spelling and must stay in step.
        /// </summary>
        public DataColumn PreviousShedIdColumn {
            get {
                if ((this.mPreviousShedIdColumn != null)) {
                    return this.mPreviousShedIdColumn;
                }
                this.mPreviousShedIdColumn = base.GetColumn("PreviousShedId", true);
                return this.mPreviousShedIdColumn;
            }
        }
        #endregion

        #region Property AirWaybillPrefixColumn
        /// <summary>
        /// Column AirWaybillPrefix, the first of four AirWaybill columns. Each has its own field
        /// and lookup.
        /// </summary>
        public DataColumn AirWaybillPrefixColumn {
            get {
                if ((this.mAirWaybillPrefixColumn != null)) {
                    return this.mAirWaybillPrefixColumn;
                }
                this.mAirWaybillPrefixColumn = base.GetColumn("AirWaybillPrefix", true);
                return this.mAirWaybillPrefixColumn;
            }
        }
        #endregion

        #region Property AirWaybillMasterColumn
        /// <summary>
        /// Column AirWaybillMaster. It is looked up once and cached, and maps straight to the
        /// source column of that name.
        /// </summary>
        public DataColumn AirWaybillMasterColumn {
            get {
                if ((this.mAirWaybillMasterColumn != null)) {
                    return this.mAirWaybillMasterColumn;
                }
                this.mAirWaybillMasterColumn = base.GetColumn("AirWaybillMaster", true);
                return this.mAirWaybillMasterColumn;
            }
        }
        #endregion

        #region Property AirWaybillHouseColumn
        /// <summary>
        /// Column AirWaybillHouse, resolved lazily like the other AirWaybill columns.
        /// </summary>
        public DataColumn AirWaybillHouseColumn {
            get {
                if ((this.mAirWaybillHouseColumn != null)) {
                    return this.mAirWaybillHouseColumn;
                }
                this.mAirWaybillHouseColumn = base.GetColumn("AirWaybillHouse", true);
                return this.mAirWaybillHouseColumn;
            }
        }
        #endregion

        #region Property AirWaybillSplitReferenceColumn
        /// <summary>
        /// Column AirWaybillSplitReference. It is separate from LastSplitReference further down,
        /// with its own mapping entry and caption.
        /// </summary>
        public DataColumn AirWaybillSplitReferenceColumn {
            get {
                if ((this.mAirWaybillSplitReferenceColumn != null)) {
                    return this.mAirWaybillSplitReferenceColumn;
                }
                this.mAirWaybillSplitReferenceColumn = base.GetColumn("AirWaybillSplitReference", true);
                return this.mAirWaybillSplitReferenceColumn;
            }
        }
        #endregion

        #region Property PiecesExpectedColumn
        /// <summary>
        /// Column PiecesExpected, one of three piece-count columns together with PiecesReceived and
        /// PiecesDelivered. Each is resolved independently.
        /// </summary>
        public DataColumn PiecesExpectedColumn {
            get {
                if ((this.mPiecesExpectedColumn != null)) {
                    return this.mPiecesExpectedColumn;
                }
                this.mPiecesExpectedColumn = base.GetColumn("PiecesExpected", true);
                return this.mPiecesExpectedColumn;
            }
        }
        #endregion

        #region Property PiecesReceivedColumn
        /// <summary>
        /// Column PiecesReceived. It is cached in mPiecesReceivedColumn once the name lookup has
        /// found it.
        /// </summary>
        public DataColumn PiecesReceivedColumn {
            get {
                if ((this.mPiecesReceivedColumn != null)) {
                    return this.mPiecesReceivedColumn;
                }
                this.mPiecesReceivedColumn = base.GetColumn("PiecesReceived", true);
                return this.mPiecesReceivedColumn;
            }
        }
        #endregion

        #region Property GrossWeightColumn
        /// <summary>
        /// Column GrossWeight. It is looked up by name on first read and mapped one to one with the
        /// source.
        /// </summary>
        public DataColumn GrossWeightColumn {
            get {
                if ((this.mGrossWeightColumn != null)) {
                    return this.mGrossWeightColumn;
                }
                this.mGrossWeightColumn = base.GetColumn("GrossWeight", true);
                return this.mGrossWeightColumn;
            }
        }
        #endregion

        #region Property FlightNumberColumn
        /// <summary>
        /// Column FlightNumber. It is resolved once and reused afterwards.
        /// </summary>
        public DataColumn FlightNumberColumn {
            get {
                if ((this.mFlightNumberColumn != null)) {
                    return this.mFlightNumberColumn;
                }
                this.mFlightNumberColumn = base.GetColumn("FlightNumber", true);
                return this.mFlightNumberColumn;
            }
        }
        #endregion

        #region Property FlightDateColumn
        /// <summary>
        /// Column FlightDate. It is cached like every other column, and this table adds no handling
        /// of its values.
        /// </summary>
        public DataColumn FlightDateColumn {
            get {
                if ((this.mFlightDateColumn != null)) {
                    return this.mFlightDateColumn;
                }
                this.mFlightDateColumn = base.GetColumn("FlightDate", true);
                return this.mFlightDateColumn;
            }
        }
        #endregion

        #region Property GoodsDescriptionColumn
        /// <summary>
        /// Column GoodsDescription, looked up lazily under that name.
        /// </summary>
        public DataColumn GoodsDescriptionColumn {
            get {
                if ((this.mGoodsDescriptionColumn != null)) {
                    return this.mGoodsDescriptionColumn;
                }
                this.mGoodsDescriptionColumn = base.GetColumn("GoodsDescription", true);
                return this.mGoodsDescriptionColumn;
            }
        }
        #endregion

        #region Property ConsolReferenceColumn
        /// <summary>
        /// Column ConsolReference. It is found on the first read and then served from its field.
        /// </summary>
        public DataColumn ConsolReferenceColumn {
            get {
                if ((this.mConsolReferenceColumn != null)) {
                    return this.mConsolReferenceColumn;
                }
                this.mConsolReferenceColumn = base.GetColumn("ConsolReference", true);
                return this.mConsolReferenceColumn;
            }
        }
        #endregion

        #region Property ReleaseNoteCommentsColumn
        /// <summary>
        /// Column ReleaseNoteComments, mapped to the source column of the same name and captioned
        /// identically.
        /// </summary>
        public DataColumn ReleaseNoteCommentsColumn {
            get {
                if ((this.mReleaseNoteCommentsColumn != null)) {
                    return this.mReleaseNoteCommentsColumn;
                }
                this.mReleaseNoteCommentsColumn = base.GetColumn("ReleaseNoteComments", true);
                return this.mReleaseNoteCommentsColumn;
            }
        }
        #endregion

        #region Property PackagesAndMarksColumn
        /// <summary>
        /// Column PackagesAndMarks. It is resolved once and kept in mPackagesAndMarksColumn.
        /// </summary>
        public DataColumn PackagesAndMarksColumn {
            get {
                if ((this.mPackagesAndMarksColumn != null)) {
                    return this.mPackagesAndMarksColumn;
                }
                this.mPackagesAndMarksColumn = base.GetColumn("PackagesAndMarks", true);
                return this.mPackagesAndMarksColumn;
            }
        }
        #endregion

        #region Property Status1SetColumn
        /// <summary>
        /// Column Status1Set. It sits beside OldStatus1Set and Status2Set, and each of the three
        /// has its own cached field.
        /// </summary>
        public DataColumn Status1SetColumn {
            get {
                if ((this.mStatus1SetColumn != null)) {
                    return this.mStatus1SetColumn;
                }
                this.mStatus1SetColumn = base.GetColumn("Status1Set", true);
                return this.mStatus1SetColumn;
            }
        }
        #endregion

        #region Property OldStatus1SetColumn
        /// <summary>
        /// Column OldStatus1Set. It is a separate column from Status1Set, looked up and mapped
        /// under its own name.
        /// </summary>
        public DataColumn OldStatus1SetColumn {
            get {
                if ((this.mOldStatus1SetColumn != null)) {
                    return this.mOldStatus1SetColumn;
                }
                this.mOldStatus1SetColumn = base.GetColumn("OldStatus1Set", true);
                return this.mOldStatus1SetColumn;
            }
        }
        #endregion

        #region Property Status2SetColumn
        /// <summary>
        /// Column Status2Set. It is cached after its first lookup.
        /// </summary>
        public DataColumn Status2SetColumn {
            get {
                if ((this.mStatus2SetColumn != null)) {
                    return this.mStatus2SetColumn;
                }
                this.mStatus2SetColumn = base.GetColumn("Status2Set", true);
                return this.mStatus2SetColumn;
            }
        }
        #endregion

        #region Property IsPreArrivalColumn
        /// <summary>
        /// Column IsPreArrival, found by name once and then reused.
        /// </summary>
        public DataColumn IsPreArrivalColumn {
            get {
                if ((this.mIsPreArrivalColumn != null)) {
                    return this.mIsPreArrivalColumn;
                }
                this.mIsPreArrivalColumn = base.GetColumn("IsPreArrival", true);
                return this.mIsPreArrivalColumn;
            }
        }
        #endregion

        #region Property CustomsSummaryTextColumn
        /// <summary>
        /// Column CustomsSummaryText, paired by name with CustomsSummaryTime. The two are still
        /// resolved separately.
        /// </summary>
        public DataColumn CustomsSummaryTextColumn {
            get {
                if ((this.mCustomsSummaryTextColumn != null)) {
                    return this.mCustomsSummaryTextColumn;
                }
                this.mCustomsSummaryTextColumn = base.GetColumn("CustomsSummaryText", true);
                return this.mCustomsSummaryTextColumn;
            }
        }
        #endregion

        #region Property CustomsSummaryTimeColumn
        /// <summary>
        /// Column CustomsSummaryTime. It is looked up on first read and cached.
        /// </summary>
        public DataColumn CustomsSummaryTimeColumn {
            get {
                if ((this.mCustomsSummaryTimeColumn != null)) {
                    return this.mCustomsSummaryTimeColumn;
                }
                this.mCustomsSummaryTimeColumn = base.GetColumn("CustomsSummaryTime", true);
                return this.mCustomsSummaryTimeColumn;
            }
        }
        #endregion

        #region Property AgentReferenceColumn
        /// <summary>
        /// Column AgentReference. It is mapped one to one and cached in its field.
        /// </summary>
        public DataColumn AgentReferenceColumn {
            get {
                if ((this.mAgentReferenceColumn != null)) {
                    return this.mAgentReferenceColumn;
                }
                this.mAgentReferenceColumn = base.GetColumn("AgentReference", true);
                return this.mAgentReferenceColumn;
            }
        }
        #endregion

        #region Property NominatedAgentSetColumn
        /// <summary>
        /// Column NominatedAgentSet. It is distinct from NominatedAgentID, and each has its own
        /// lookup and mapping entry.
        /// </summary>
        public DataColumn NominatedAgentSetColumn {
            get {
                if ((this.mNominatedAgentSetColumn != null)) {
                    return this.mNominatedAgentSetColumn;
                }
                this.mNominatedAgentSetColumn = base.GetColumn("NominatedAgentSet", true);
                return this.mNominatedAgentSetColumn;
            }
        }
        #endregion

        #region Property LastSplitReferenceColumn
        /// <summary>
        /// Column LastSplitReference. It is resolved once, with the same name in the getter,
        /// mapping and caption.
        /// </summary>
        public DataColumn LastSplitReferenceColumn {
            get {
                if ((this.mLastSplitReferenceColumn != null)) {
                    return this.mLastSplitReferenceColumn;
                }
                this.mLastSplitReferenceColumn = base.GetColumn("LastSplitReference", true);
                return this.mLastSplitReferenceColumn;
            }
        }
        #endregion

        #region Property FrcTransmissionRequiredColumn
        /// <summary>
        /// Column FrcTransmissionRequired. It is looked up lazily and mapped to the identically
        /// named source column.
        /// </summary>
        public DataColumn FrcTransmissionRequiredColumn {
            get {
                if ((this.mFrcTransmissionRequiredColumn != null)) {
                    return this.mFrcTransmissionRequiredColumn;
                }
                this.mFrcTransmissionRequiredColumn = base.GetColumn("FrcTransmissionRequired", true);
                return this.mFrcTransmissionRequiredColumn;
            }
        }
        #endregion

        #region Property DataModifiedColumn
        /// <summary>
        /// Column DataModified. It is cached like the rest, and nothing in this class sets its
        /// value.
        /// </summary>
        public DataColumn DataModifiedColumn {
            get {
                if ((this.mDataModifiedColumn != null)) {
                    return this.mDataModifiedColumn;
                }
                this.mDataModifiedColumn = base.GetColumn("DataModified", true);
                return this.mDataModifiedColumn;
            }
        }
        #endregion

        #region Property PiecesDeliveredColumn
        /// <summary>
        /// Column PiecesDelivered, the third piece-count column. It is resolved on its first read.
        /// </summary>
        public DataColumn PiecesDeliveredColumn {
            get {
                if ((this.mPiecesDeliveredColumn != null)) {
                    return this.mPiecesDeliveredColumn;
                }
                this.mPiecesDeliveredColumn = base.GetColumn("PiecesDelivered", true);
                return this.mPiecesDeliveredColumn;
            }
        }
        #endregion

        #region Property FinalisedColumn
        /// <summary>
        /// Column Finalised. It is paired by name with FinalisationNotes, but each is resolved on
        /// its own.
        /// </summary>
        public DataColumn FinalisedColumn {
            get {
                if ((this.mFinalisedColumn != null)) {
                    return this.mFinalisedColumn;
                }
                this.mFinalisedColumn = base.GetColumn("Finalised", true);
                return this.mFinalisedColumn;
            }
        }
        #endregion

        #region Property FinalisationNotesColumn
        /// <summary>
        /// Column FinalisationNotes. It is found once and then served from its field.
        /// </summary>
        public DataColumn FinalisationNotesColumn {
            get {
                if ((this.mFinalisationNotesColumn != null)) {
                    return this.mFinalisationNotesColumn;
                }
                this.mFinalisationNotesColumn = base.GetColumn("FinalisationNotes", true);
                return this.mFinalisationNotesColumn;
            }
        }
        #endregion

        #region Property P5ArrivalDateColumn
        /// <summary>
        /// Column P5ArrivalDate. It is looked up by that exact name and mapped one to one.
        /// </summary>
        public DataColumn P5ArrivalDateColumn {
            get {
                if ((this.mP5ArrivalDateColumn != null)) {
                    return this.mP5ArrivalDateColumn;
                }
                this.mP5ArrivalDateColumn = base.GetColumn("P5ArrivalDate", true);
                return this.mP5ArrivalDateColumn;
            }
        }
        #endregion

        #region Property IsRecordDeletedColumn
        /// <summary>
        /// Column IsRecordDeleted. This class only maps and captions it; nothing here filters rows
        /// on its value.
        /// </summary>
        public DataColumn IsRecordDeletedColumn {
            get {
                if ((this.mIsRecordDeletedColumn != null)) {
                    return this.mIsRecordDeletedColumn;
                }
                this.mIsRecordDeletedColumn = base.GetColumn("IsRecordDeleted", true);
                return this.mIsRecordDeletedColumn;
            }
        }
        #endregion

        #region Property CreatedOnColumn
        /// <summary>
        /// Column CreatedOn, the first of four audit-style columns. Like the rest, it is only
        /// mapped and captioned here, never written.
        /// </summary>
        public DataColumn CreatedOnColumn {
            get {
                if ((this.mCreatedOnColumn != null)) {
                    return this.mCreatedOnColumn;
                }
                this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }
        #endregion

        #region Property CreatedByColumn
        /// <summary>
        /// Column CreatedBy. It is resolved once and cached.
        /// </summary>
        public DataColumn CreatedByColumn {
            get {
                if ((this.mCreatedByColumn != null)) {
                    return this.mCreatedByColumn;
                }
                this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }
        #endregion

        #region Property ModifiedOnColumn
        /// <summary>
        /// Column ModifiedOn. It is looked up lazily, and no code in this table fills it.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        #endregion

        #region Property ModifiedByColumn
        /// <summary>
        /// Column ModifiedBy. It is cached after the first lookup.
        /// </summary>
        public DataColumn ModifiedByColumn {
            get {
                if ((this.mModifiedByColumn != null)) {
                    return this.mModifiedByColumn;
                }
                this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }
        #endregion

        #region Property RowVersionColumn
        /// <summary>
        /// Column RowVersion. It is the column named as ConcurrencyColumnName in
        /// CreateTableMappingInfo and given the update entry RowVersion+1 in
        /// UpdateTableMappingInfo, so renaming it means changing both string literals as well.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        #endregion

        #region Property TemporaryStorageEndDateColumn
        /// <summary>
        /// Column TemporaryStorageEndDate. It is resolved once and kept in its field.
        /// </summary>
        public DataColumn TemporaryStorageEndDateColumn {
            get {
                if ((this.mTemporaryStorageEndDateColumn != null)) {
                    return this.mTemporaryStorageEndDateColumn;
                }
                this.mTemporaryStorageEndDateColumn = base.GetColumn("TemporaryStorageEndDate", true);
                return this.mTemporaryStorageEndDateColumn;
            }
        }
        #endregion

        #region Property Status1EventPublishedColumn
        /// <summary>
        /// Column Status1EventPublished. It is separate from Status1Set, with its own lookup and
        /// mapping.
        /// </summary>
        public DataColumn Status1EventPublishedColumn {
            get {
                if ((this.mStatus1EventPublishedColumn != null)) {
                    return this.mStatus1EventPublishedColumn;
                }
                this.mStatus1EventPublishedColumn = base.GetColumn("Status1EventPublished", true);
                return this.mStatus1EventPublishedColumn;
            }
        }
        #endregion

        #region Property MovementReferenceNumberColumn
        /// <summary>
        /// Column MovementReferenceNumber. It is looked up by name on first read and then cached.
        /// </summary>
        public DataColumn MovementReferenceNumberColumn {
            get {
                if ((this.mMovementReferenceNumberColumn != null)) {
                    return this.mMovementReferenceNumberColumn;
                }
                this.mMovementReferenceNumberColumn = base.GetColumn("MovementReferenceNumber", true);
                return this.mMovementReferenceNumberColumn;
            }
        }
        #endregion

        #region Property ExternalReferenceColumn
        /// <summary>
        /// Column ExternalReference, the last of the 52. It is cached like the others and is also
        /// the last entry in the mapping and caption lists.
        /// </summary>
        public DataColumn ExternalReferenceColumn {
            get {
                if ((this.mExternalReferenceColumn != null)) {
                    return this.mExternalReferenceColumn;
                }
                this.mExternalReferenceColumn = base.GetColumn("ExternalReference", true);
                return this.mExternalReferenceColumn;
            }
        }
        #endregion


        /// <summary>
        /// Builds the description the base persistence layer uses to move data between the source
        /// table and this DataTable. It sets the owner, table, column selection and concurrency
        /// column, then lists one mapping per column.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // The mapping object is created for this table instance; everything below configures
            // it before it is handed back.
            RdbTableMappingInfo lMappingInfo = new RdbTableMappingInfo(this);
            // Owner and table together identify the source as Ccsuk and ErtsInventory. Both are
            // fixed strings, so every instance points at the same source table.
            lMappingInfo.SourceOwnerName = "Ccsuk";
            lMappingInfo.SourceTableName = "ErtsInventory";
            // Names RowVersion as the concurrency column. UpdateTableMappingInfo adds the matching
            // update entry for it.
            lMappingInfo.ConcurrencyColumnName = "RowVersion";
            // The wildcard "*" is passed as the source column list instead of naming the 52
            // columns. Which columns land in the table then depends on the mappings below.
            lMappingInfo.SourceColumnNames = "*";
            // Each Add call takes the source column name first and the DataTable column name
            // second, which is the parameter order of DataColumnMappingCollection.Add.
            DataColumnMappingCollection lMappings = lMappingInfo.TableMapping.ColumnMappings;
            // Clearing first means the collection ends up holding exactly the 52 entries added
            // below, whatever it contained when the mapping object was created.
            lMappings.Clear();
            lMappings.Add("ErtsInventoryID", "ErtsInventoryID");
            lMappings.Add("ParentErtsInventoryID", "ParentErtsInventoryID");
            // A source value in OriginLocationID is stored in the in-memory column
            // OriginUnLocationID, which is read through OriginUnLocationIDColumn.
            lMappings.Add("OriginLocationID", "OriginUnLocationID");
            // Likewise, DestinationLocationID at the source fills DestinationUnLocationID in
            // memory. Every other entry uses identical names on both sides.
            lMappings.Add("DestinationLocationID", "DestinationUnLocationID");
            lMappings.Add("BadgeID", "BadgeID");
            lMappings.Add("SdcCodeID", "SdcCodeID");
            lMappings.Add("CarrierID", "CarrierID");
            lMappings.Add("NominatedAgentID", "NominatedAgentID");
            lMappings.Add("CustomsStatusID", "CustomsStatusID");
            lMappings.Add("ErtsInventoryStatusID", "ErtsInventoryStatusID");
            lMappings.Add("BorderTransportModeID", "BorderTransportModeID");
            lMappings.Add("ConsignmentCategoryID", "ConsignmentCategoryID");
            lMappings.Add("ConsignmentStateID", "ConsignmentStateID");
            lMappings.Add("PreviousShedId", "PreviousShedId");
            lMappings.Add("AirWaybillPrefix", "AirWaybillPrefix");
            lMappings.Add("AirWaybillMaster", "AirWaybillMaster");
            lMappings.Add("AirWaybillHouse", "AirWaybillHouse");
            lMappings.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
            lMappings.Add("PiecesExpected", "PiecesExpected");
            lMappings.Add("PiecesReceived", "PiecesReceived");
            lMappings.Add("GrossWeight", "GrossWeight");
            lMappings.Add("FlightNumber", "FlightNumber");
            lMappings.Add("FlightDate", "FlightDate");
            lMappings.Add("GoodsDescription", "GoodsDescription");
            lMappings.Add("ConsolReference", "ConsolReference");
            lMappings.Add("ReleaseNoteComments", "ReleaseNoteComments");
            lMappings.Add("PackagesAndMarks", "PackagesAndMarks");
            lMappings.Add("Status1Set", "Status1Set");
            lMappings.Add("OldStatus1Set", "OldStatus1Set");
            lMappings.Add("Status2Set", "Status2Set");
            lMappings.Add("IsPreArrival", "IsPreArrival");
            lMappings.Add("CustomsSummaryText", "CustomsSummaryText");
            lMappings.Add("CustomsSummaryTime", "CustomsSummaryTime");
            lMappings.Add("AgentReference", "AgentReference");
            lMappings.Add("NominatedAgentSet", "NominatedAgentSet");
            lMappings.Add("LastSplitReference", "LastSplitReference");
            lMappings.Add("FrcTransmissionRequired", "FrcTransmissionRequired");
            lMappings.Add("DataModified", "DataModified");
            lMappings.Add("PiecesDelivered", "PiecesDelivered");
            lMappings.Add("Finalised", "Finalised");
            lMappings.Add("FinalisationNotes", "FinalisationNotes");
            lMappings.Add("P5ArrivalDate", "P5ArrivalDate");
            lMappings.Add("IsRecordDeleted", "IsRecordDeleted");
            lMappings.Add("CreatedOn", "CreatedOn");
            lMappings.Add("CreatedBy", "CreatedBy");
            lMappings.Add("ModifiedOn", "ModifiedOn");
            lMappings.Add("ModifiedBy", "ModifiedBy");
            // Maps RowVersion to itself, so the concurrency value read from the source is kept in
            // the row for comparison and update.
            lMappings.Add("RowVersion", "RowVersion");
            lMappings.Add("TemporaryStorageEndDate", "TemporaryStorageEndDate");
            lMappings.Add("Status1EventPublished", "Status1EventPublished");
            lMappings.Add("MovementReferenceNumber", "MovementReferenceNumber");
            lMappings.Add("ExternalReference", "ExternalReference");
            // The fully populated mapping is returned to the base. Further adjustments come later,
            // through UpdateTableMappingInfo.
            return lMappingInfo;
        }

        /// <summary>
        /// Lets the base refresh its mapping information first, then adds one entry for the
        /// concurrency column.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // Runs before the assignment below. Because the indexer overwrites a key, any value
            // the base sets for RowVersion is replaced, whereas assigning first would let the base
            // replace ours.
            base.UpdateTableMappingInfo();
            // Stores the expression text RowVersion+1 instead of a value. Where the update map is
            // applied as an expression, a row read with RowVersion 7 is written back with 8.
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        /// <summary>
        /// Sets a caption on every column after the base has prepared its own column properties.
        /// Each access goes through a lazy getter, so this call also resolves and caches all 52
        /// columns.
        /// </summary>
        public override void InitColumnProperties() {
            // Must come first so the columns the getters look up are set up by the base before any
            // caption is set on them. The two location columns get captions that differ from their
            // in-memory names.
            base.InitColumnProperties();
            // ErtsInventoryIDColumn
            this.ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
            // ParentErtsInventoryIDColumn
            this.ParentErtsInventoryIDColumn.Caption = "ParentErtsInventoryID";
            // OriginUnLocationIDColumn
            this.OriginUnLocationIDColumn.Caption = "OriginLocationID";
            // DestinationUnLocationIDColumn
            this.DestinationUnLocationIDColumn.Caption = "DestinationLocationID";
            // BadgeIDColumn
            this.BadgeIDColumn.Caption = "BadgeID";
            // SdcCodeIDColumn
            this.SdcCodeIDColumn.Caption = "SdcCodeID";
            // CarrierIDColumn
            this.CarrierIDColumn.Caption = "CarrierID";
            // NominatedAgentIDColumn
            this.NominatedAgentIDColumn.Caption = "NominatedAgentID";
            // CustomsStatusIDColumn
            this.CustomsStatusIDColumn.Caption = "CustomsStatusID";
            // ErtsInventoryStatusIDColumn
            this.ErtsInventoryStatusIDColumn.Caption = "ErtsInventoryStatusID";
            // BorderTransportModeIDColumn
            this.BorderTransportModeIDColumn.Caption = "BorderTransportModeID";
            // ConsignmentCategoryIDColumn
            this.ConsignmentCategoryIDColumn.Caption = "ConsignmentCategoryID";
            // ConsignmentStateIDColumn
            this.ConsignmentStateIDColumn.Caption = "ConsignmentStateID";
            // PreviousShedIdColumn
            this.PreviousShedIdColumn.Caption = "PreviousShedId";
            // AirWaybillPrefixColumn
            this.AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
            // AirWaybillMasterColumn
            this.AirWaybillMasterColumn.Caption = "AirWaybillMaster";
            // AirWaybillHouseColumn
            this.AirWaybillHouseColumn.Caption = "AirWaybillHouse";
            // AirWaybillSplitReferenceColumn
            this.AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
            // PiecesExpectedColumn
            this.PiecesExpectedColumn.Caption = "PiecesExpected";
            // PiecesReceivedColumn
            this.PiecesReceivedColumn.Caption = "PiecesReceived";
            // GrossWeightColumn
            this.GrossWeightColumn.Caption = "GrossWeight";
            // FlightNumberColumn
            this.FlightNumberColumn.Caption = "FlightNumber";
            // FlightDateColumn
            this.FlightDateColumn.Caption = "FlightDate";
            // GoodsDescriptionColumn
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            // ConsolReferenceColumn
            this.ConsolReferenceColumn.Caption = "ConsolReference";
            // ReleaseNoteCommentsColumn
            this.ReleaseNoteCommentsColumn.Caption = "ReleaseNoteComments";
            // PackagesAndMarksColumn
            this.PackagesAndMarksColumn.Caption = "PackagesAndMarks";
            // Status1SetColumn
            this.Status1SetColumn.Caption = "Status1Set";
            // OldStatus1SetColumn
            this.OldStatus1SetColumn.Caption = "OldStatus1Set";
            // Status2SetColumn
            this.Status2SetColumn.Caption = "Status2Set";
            // IsPreArrivalColumn
            this.IsPreArrivalColumn.Caption = "IsPreArrival";
            // CustomsSummaryTextColumn
            this.CustomsSummaryTextColumn.Caption = "CustomsSummaryText";
            // CustomsSummaryTimeColumn
            this.CustomsSummaryTimeColumn.Caption = "CustomsSummaryTime";
            // AgentReferenceColumn
            this.AgentReferenceColumn.Caption = "AgentReference";
            // NominatedAgentSetColumn
            this.NominatedAgentSetColumn.Caption = "NominatedAgentSet";
            // LastSplitReferenceColumn
            this.LastSplitReferenceColumn.Caption = "LastSplitReference";
            // FrcTransmissionRequiredColumn
            this.FrcTransmissionRequiredColumn.Caption = "FrcTransmissionRequired";
            // DataModifiedColumn
            this.DataModifiedColumn.Caption = "DataModified";
            // PiecesDeliveredColumn
            this.PiecesDeliveredColumn.Caption = "PiecesDelivered";
            // FinalisedColumn
            this.FinalisedColumn.Caption = "Finalised";
            // FinalisationNotesColumn
            this.FinalisationNotesColumn.Caption = "FinalisationNotes";
            // P5ArrivalDateColumn
            this.P5ArrivalDateColumn.Caption = "P5ArrivalDate";
            // IsRecordDeletedColumn
            this.IsRecordDeletedColumn.Caption = "IsRecordDeleted";
            // CreatedOnColumn
            this.CreatedOnColumn.Caption = "CreatedOn";
            // CreatedByColumn
            this.CreatedByColumn.Caption = "CreatedBy";
            // ModifiedOnColumn
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            // ModifiedByColumn
            this.ModifiedByColumn.Caption = "ModifiedBy";
            // RowVersionColumn
            this.RowVersionColumn.Caption = "RowVersion";
            // TemporaryStorageEndDateColumn
            this.TemporaryStorageEndDateColumn.Caption = "TemporaryStorageEndDate";
            // Status1EventPublishedColumn
            this.Status1EventPublishedColumn.Caption = "Status1EventPublished";
            // MovementReferenceNumberColumn
            this.MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
            // ExternalReferenceColumn
            this.ExternalReferenceColumn.Caption = "ExternalReference";
        }

    }
}
