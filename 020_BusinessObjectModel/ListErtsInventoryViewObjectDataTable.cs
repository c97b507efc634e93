/*
 * Provides a typed DataTable over the ListErtsInventoryView source, and every row it creates is a
 * ListErtsInventoryViewObject. Fifty-eight column properties each look up one column by name on
 * first read and keep it in a matching private field, so later reads skip the lookup.
 * CreateTableMappingInfo builds a fresh mapping object that names the source owner and object and
 * maps each source column to a table column of the same name. InitColumnProperties runs the base
 * setup first and then reads every column through those properties to set its caption, which also
 * fills every cached field. Each column's name appears as a literal in three places: the property
 * lookup, the mapping and the caption text. Those three must stay in step.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.Data.Common;
    

    /// <summary>
    /// Serializable, together with the protected SerializationInfo constructor below, lets
    /// DataTable's own ISerializable handling rebuild an instance of this subclass.
    /// BindingBrowsable is applied with false and is otherwise not used in this class.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class ListErtsInventoryViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    
        /// <summary>
        /// Each of these 58 fields caches the DataColumn returned by one property below. They all
        /// start null and are filled the first time their property is read. Nothing in this class
        /// resets them, so a cached reference is kept for the life of the table instance.
        /// </summary>
        private DataColumn mErtsInventoryIDColumn;
        private DataColumn mAirWaybillPrefixColumn;
        private DataColumn mAirWaybillMasterColumn;
        private DataColumn mAirWaybillHouseColumn;
        private DataColumn mAirWaybillSplitReferenceColumn;
        private DataColumn mPiecesExpectedColumn;
        private DataColumn mPiecesReceivedColumn;
        private DataColumn mGrossWeightColumn;
        private DataColumn mPiecesDeliveredColumn;
        private DataColumn mFlightNumberColumn;
        private DataColumn mFlightDateColumn;
        private DataColumn mCarrierIDColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mSdcCodeIDColumn;
        private DataColumn mPackagesAndMarksColumn;
        private DataColumn mCustomsStatusIDColumn;
        /// <summary>
        /// ErtsInventoryStatusID and ErtsInventoryStatus are two distinct columns, each with its
        /// own field, property, mapping and caption. Editing one leaves the other untouched.
        /// </summary>
        private DataColumn mErtsInventoryStatusIDColumn;
        private DataColumn mErtsInventoryStatusColumn;
        private DataColumn mOriginLocationIDColumn;
        private DataColumn mCustomsSummaryTextColumn;
        private DataColumn mCustomsSummaryTimeColumn;
        private DataColumn mConsignmentCategoryIDColumn;
        private DataColumn mStatus1SetColumn;
        private DataColumn mStatus2SetColumn;
        private DataColumn mNominatedAgentSetColumn;
        private DataColumn mIsPreArrivalColumn;
        private DataColumn mFinalisedColumn;
        /// <summary>
        /// IsRecordDeleted and IsDeleted are separate columns with separate caches. Code reading
        /// one does not see the other.
        /// </summary>
        private DataColumn mIsRecordDeletedColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mAgentReferenceColumn;
        private DataColumn mDestinationLocationIDColumn;
        private DataColumn mNominatedAgentIDColumn;
        /// <summary>
        /// DestinationUnLocationID and OriginUnLocationID sit beside DestinationLocationID and
        /// OriginLocationID as separate columns, each cached on its own.
        /// </summary>
        private DataColumn mDestinationUnLocationIDColumn;
        private DataColumn mOriginUnLocationIDColumn;
        private DataColumn mConsignmentStateIDColumn;
        private DataColumn mLocationColumn;
        private DataColumn mConsignmentCategoryDescriptionColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mShedCodeColumn;
        private DataColumn mShedLocationColumn;
        private DataColumn mCarrierCodeColumn;
        private DataColumn mCarrierNameColumn;
        private DataColumn mSdcCodeColumn;
        private DataColumn mAgentIDColumn;
        private DataColumn mAgentCodeColumn;
        private DataColumn mAgentNameColumn;
        private DataColumn mCustomsStatusCodeColumn;
        private DataColumn mCustomsStatusDescriptionColumn;
        private DataColumn mOriginPortCodeColumn;
        private DataColumn mOriginNameColumn;
        private DataColumn mDestinationPortCodeColumn;
        private DataColumn mDestinationNameColumn;
        private DataColumn mCommunityHandlingCodesColumn;
        private DataColumn mTemporaryStorageEndDateColumn;
        /// <summary>
        /// Last cached column. A new column follows the same pattern: a field here, a property, a
        /// mapping line and a caption line, all four using one identical name.
        /// </summary>
        private DataColumn mMovementReferenceNumberColumn;
        
        /// <summary>
        /// Adds no columns and sets no fields. The column caches stay null until the first read of
        /// each property.
        /// </summary>
        public ListErtsInventoryViewObjectDataTable() {
      }
      
        /// <summary>
        /// Hands all restoration to the DataTable base through pInfo and pContext. The cached
        /// column fields are not part of that state, so after deserialization each property repeats
        /// its name lookup once on first read.
        /// </summary>
        protected ListErtsInventoryViewObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      }

    /// <summary>
    /// DataTable calls this whenever it makes a row, for example through NewRow or while loading
    /// data. That is why rows of this table come back as ListErtsInventoryViewObject instead of a
    /// plain DataRow. The builder is passed on unchanged because DataRow's constructor requires it.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
        return new ListErtsInventoryViewObject(pRowBuilder);
      }
        
        /// <summary>
        /// Reports the same type that NewRowFromBuilder creates. The two must agree, since
        /// DataTable uses the row type when it builds typed row arrays.
        /// </summary>
        protected override Type GetRowType() {
        return typeof(ListErtsInventoryViewObject);
      }
        
        /// <summary>
        /// Returns the fixed key "default" for every instance. Nothing in this table varies it, so
        /// every instance reports the same data source key.
        /// </summary>
        public override String DataSourceKeyName {
        get {
          return "default";
        }
      }
        
        /// <summary>
        /// Shows the cached lookup every column property uses: if the field is already set it is
        /// returned at once, otherwise GetColumn is called with the name and true, and the result
        /// is stored and returned. For example, the first read finds mErtsInventoryIDColumn null,
        /// calls GetColumn("ErtsInventoryID", true) and keeps the column. A second read returns
        /// that same reference without calling GetColumn. If GetColumn returned null, the field
        /// would stay null and the next read would look up again.
        /// </summary>
        public DataColumn ErtsInventoryIDColumn {
            get {
              if ((mErtsInventoryIDColumn != null)) {
                return mErtsInventoryIDColumn;
              }
              // This literal must equal the ErtsInventoryID names in CreateTableMappingInfo. If it
              // differs, the property no longer names the column that the mapping fills.
              mErtsInventoryIDColumn = this.GetColumn("ErtsInventoryID", true);
              return mErtsInventoryIDColumn;
            }
        }
        
        /// <summary>
        /// The four air waybill properties that follow (Prefix, Master, House and SplitReference)
        /// are independent lookups. Reading one fills only its own field, never the others'.
        /// </summary>
        public DataColumn AirWaybillPrefixColumn {
            get {
              if ((mAirWaybillPrefixColumn != null)) {
                return mAirWaybillPrefixColumn;
              }
              mAirWaybillPrefixColumn = this.GetColumn("AirWaybillPrefix", true);
              return mAirWaybillPrefixColumn;
            }
        }
        
        public DataColumn AirWaybillMasterColumn {
            get {
              if ((mAirWaybillMasterColumn != null)) {
                return mAirWaybillMasterColumn;
              }
              mAirWaybillMasterColumn = this.GetColumn("AirWaybillMaster", true);
              return mAirWaybillMasterColumn;
            }
        }
        
        public DataColumn AirWaybillHouseColumn {
            get {
              if ((mAirWaybillHouseColumn != null)) {
                return mAirWaybillHouseColumn;
              }
              mAirWaybillHouseColumn = this.GetColumn("AirWaybillHouse", true);
              return mAirWaybillHouseColumn;
            }
        }
        
        public DataColumn AirWaybillSplitReferenceColumn {
            get {
              if ((mAirWaybillSplitReferenceColumn != null)) {
                return mAirWaybillSplitReferenceColumn;
              }
              mAirWaybillSplitReferenceColumn = this.GetColumn("AirWaybillSplitReference", true);
              return mAirWaybillSplitReferenceColumn;
            }
        }
        
        /// <summary>
        /// PiecesExpected, PiecesReceived and PiecesDelivered are three separate columns, each
        /// looked up and cached on its own. A caller comparing them must read each property.
        /// </summary>
        public DataColumn PiecesExpectedColumn {
            get {
              if ((mPiecesExpectedColumn != null)) {
                return mPiecesExpectedColumn;
              }
              mPiecesExpectedColumn = this.GetColumn("PiecesExpected", true);
              return mPiecesExpectedColumn;
            }
        }
        
        public DataColumn PiecesReceivedColumn {
            get {
              if ((mPiecesReceivedColumn != null)) {
                return mPiecesReceivedColumn;
              }
              mPiecesReceivedColumn = this.GetColumn("PiecesReceived", true);
              return mPiecesReceivedColumn;
            }
        }
        
        /// <summary>
        /// Same cached lookup as above, for the GrossWeight column.
        /// </summary>
        public DataColumn GrossWeightColumn {
            get {
              if ((mGrossWeightColumn != null)) {
                return mGrossWeightColumn;
              }
              mGrossWeightColumn = this.GetColumn("GrossWeight", true);
              return mGrossWeightColumn;
            }
        }
        
        public DataColumn PiecesDeliveredColumn {
            get {
              if ((mPiecesDeliveredColumn != null)) {
                return mPiecesDeliveredColumn;
              }
              mPiecesDeliveredColumn = this.GetColumn("PiecesDelivered", true);
              return mPiecesDeliveredColumn;
            }
        }
        
        /// <summary>
        /// FlightNumber and FlightDate are cached separately. Reading the number does not resolve
        /// the date column.
        /// </summary>
        public DataColumn FlightNumberColumn {
            get {
              if ((mFlightNumberColumn != null)) {
                return mFlightNumberColumn;
              }
              mFlightNumberColumn = this.GetColumn("FlightNumber", true);
              return mFlightNumberColumn;
            }
        }
        
        public DataColumn FlightDateColumn {
            get {
              if ((mFlightDateColumn != null)) {
                return mFlightDateColumn;
              }
              mFlightDateColumn = this.GetColumn("FlightDate", true);
              return mFlightDateColumn;
            }
        }
        
        /// <summary>
        /// Returns only the CarrierID column. The CarrierCode and CarrierName columns, mapped from
        /// the same source, have their own properties further down.
        /// </summary>
        public DataColumn CarrierIDColumn {
            get {
              if ((mCarrierIDColumn != null)) {
                return mCarrierIDColumn;
              }
              mCarrierIDColumn = this.GetColumn("CarrierID", true);
              return mCarrierIDColumn;
            }
        }
        
        public DataColumn GoodsDescriptionColumn {
            get {
              if ((mGoodsDescriptionColumn != null)) {
                return mGoodsDescriptionColumn;
              }
              mGoodsDescriptionColumn = this.GetColumn("GoodsDescription", true);
              return mGoodsDescriptionColumn;
            }
        }
        
        /// <summary>
        /// SdcCodeID and the SdcCode property below are separate columns. This one looks up the
        /// name ending in ID.
        /// </summary>
        public DataColumn SdcCodeIDColumn {
            get {
              if ((mSdcCodeIDColumn != null)) {
                return mSdcCodeIDColumn;
              }
              mSdcCodeIDColumn = this.GetColumn("SdcCodeID", true);
              return mSdcCodeIDColumn;
            }
        }
        
        public DataColumn PackagesAndMarksColumn {
            get {
              if ((mPackagesAndMarksColumn != null)) {
                return mPackagesAndMarksColumn;
              }
              mPackagesAndMarksColumn = this.GetColumn("PackagesAndMarks", true);
              return mPackagesAndMarksColumn;
            }
        }
        
        /// <summary>
        /// CustomsStatusID is distinct from CustomsStatusCode and CustomsStatusDescription further
        /// down. Each has its own mapping line and caption.
        /// </summary>
        public DataColumn CustomsStatusIDColumn {
            get {
              if ((mCustomsStatusIDColumn != null)) {
                return mCustomsStatusIDColumn;
              }
              mCustomsStatusIDColumn = this.GetColumn("CustomsStatusID", true);
              return mCustomsStatusIDColumn;
            }
        }
        
        public DataColumn ErtsInventoryStatusIDColumn {
            get {
              if ((mErtsInventoryStatusIDColumn != null)) {
                return mErtsInventoryStatusIDColumn;
              }
              mErtsInventoryStatusIDColumn = this.GetColumn("ErtsInventoryStatusID", true);
              return mErtsInventoryStatusIDColumn;
            }
        }
        
        public DataColumn ErtsInventoryStatusColumn {
            get {
              if ((mErtsInventoryStatusColumn != null)) {
                return mErtsInventoryStatusColumn;
              }
              mErtsInventoryStatusColumn = this.GetColumn("ErtsInventoryStatus", true);
              return mErtsInventoryStatusColumn;
            }
        }
        
        /// <summary>
        /// OriginLocationID is one of several origin columns, alongside OriginUnLocationID,
        /// OriginPortCode and OriginName. Each name must be matched exactly in the mapping.
        /// </summary>
        public DataColumn OriginLocationIDColumn {
            get {
              if ((mOriginLocationIDColumn != null)) {
                return mOriginLocationIDColumn;
              }
              mOriginLocationIDColumn = this.GetColumn("OriginLocationID", true);
              return mOriginLocationIDColumn;
            }
        }
        
        public DataColumn CustomsSummaryTextColumn {
            get {
              if ((mCustomsSummaryTextColumn != null)) {
                return mCustomsSummaryTextColumn;
              }
              mCustomsSummaryTextColumn = this.GetColumn("CustomsSummaryText", true);
              return mCustomsSummaryTextColumn;
            }
        }
        
        /// <summary>
        /// Looks up CustomsSummaryTime, which is kept apart from CustomsSummaryText above, each
        /// with its own cache.
        /// </summary>
        public DataColumn CustomsSummaryTimeColumn {
            get {
              if ((mCustomsSummaryTimeColumn != null)) {
                return mCustomsSummaryTimeColumn;
              }
              mCustomsSummaryTimeColumn = this.GetColumn("CustomsSummaryTime", true);
              return mCustomsSummaryTimeColumn;
            }
        }
        
        public DataColumn ConsignmentCategoryIDColumn {
            get {
              if ((mConsignmentCategoryIDColumn != null)) {
                return mConsignmentCategoryIDColumn;
              }
              mConsignmentCategoryIDColumn = this.GetColumn("ConsignmentCategoryID", true);
              return mConsignmentCategoryIDColumn;
            }
        }
        
        /// <summary>
        /// Status1Set and Status2Set differ only by the digit, so a wrong digit in any of the three
        /// literal places would silently pair the wrong column.
        /// </summary>
        public DataColumn Status1SetColumn {
            get {
              if ((mStatus1SetColumn != null)) {
                return mStatus1SetColumn;
              }
              mStatus1SetColumn = this.GetColumn("Status1Set", true);
              return mStatus1SetColumn;
            }
        }
        
        public DataColumn Status2SetColumn {
            get {
              if ((mStatus2SetColumn != null)) {
                return mStatus2SetColumn;
              }
              mStatus2SetColumn = this.GetColumn("Status2Set", true);
              return mStatus2SetColumn;
            }
        }
        
        /// <summary>
        /// NominatedAgentSet, NominatedAgentID and AgentID are three different columns with
        /// separate properties. This one looks up the name ending in Set.
        /// </summary>
        public DataColumn NominatedAgentSetColumn {
            get {
              if ((mNominatedAgentSetColumn != null)) {
                return mNominatedAgentSetColumn;
              }
              mNominatedAgentSetColumn = this.GetColumn("NominatedAgentSet", true);
              return mNominatedAgentSetColumn;
            }
        }
        
        public DataColumn IsPreArrivalColumn {
            get {
              if ((mIsPreArrivalColumn != null)) {
                return mIsPreArrivalColumn;
              }
              mIsPreArrivalColumn = this.GetColumn("IsPreArrival", true);
              return mIsPreArrivalColumn;
            }
        }
        
        public DataColumn FinalisedColumn {
            get {
              if ((mFinalisedColumn != null)) {
                return mFinalisedColumn;
              }
              mFinalisedColumn = this.GetColumn("Finalised", true);
              return mFinalisedColumn;
            }
        }
        
        /// <summary>
        /// IsRecordDeleted is resolved here and IsDeleted in the next property. Each caches its own
        /// reference.
        /// </summary>
        public DataColumn IsRecordDeletedColumn {
            get {
              if ((mIsRecordDeletedColumn != null)) {
                return mIsRecordDeletedColumn;
              }
              mIsRecordDeletedColumn = this.GetColumn("IsRecordDeleted", true);
              return mIsRecordDeletedColumn;
            }
        }
        
        public DataColumn IsDeletedColumn {
            get {
              if ((mIsDeletedColumn != null)) {
                return mIsDeletedColumn;
              }
              mIsDeletedColumn = this.GetColumn("IsDeleted", true);
              return mIsDeletedColumn;
            }
        }
        
        /// <summary>
        /// ModifiedOn, CreatedOn and CreatedBy follow the same cached lookup, one column each.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
              if ((mModifiedOnColumn != null)) {
                return mModifiedOnColumn;
              }
              mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
              return mModifiedOnColumn;
            }
        }
        
        public DataColumn CreatedOnColumn {
            get {
              if ((mCreatedOnColumn != null)) {
                return mCreatedOnColumn;
              }
              mCreatedOnColumn = this.GetColumn("CreatedOn", true);
              return mCreatedOnColumn;
            }
        }
        
        public DataColumn CreatedByColumn {
            get {
              if ((mCreatedByColumn != null)) {
                return mCreatedByColumn;
              }
              mCreatedByColumn = this.GetColumn("CreatedBy", true);
              return mCreatedByColumn;
            }
        }
        
        public DataColumn AgentReferenceColumn {
            get {
              if ((mAgentReferenceColumn != null)) {
                return mAgentReferenceColumn;
              }
              mAgentReferenceColumn = this.GetColumn("AgentReference", true);
              return mAgentReferenceColumn;
            }
        }
        
        /// <summary>
        /// DestinationLocationID is separate from DestinationUnLocationID, DestinationPortCode and
        /// DestinationName, each resolved by its own exact name.
        /// </summary>
        public DataColumn DestinationLocationIDColumn {
            get {
              if ((mDestinationLocationIDColumn != null)) {
                return mDestinationLocationIDColumn;
              }
              mDestinationLocationIDColumn = this.GetColumn("DestinationLocationID", true);
              return mDestinationLocationIDColumn;
            }
        }
        
        public DataColumn NominatedAgentIDColumn {
            get {
              if ((mNominatedAgentIDColumn != null)) {
                return mNominatedAgentIDColumn;
              }
              mNominatedAgentIDColumn = this.GetColumn("NominatedAgentID", true);
              return mNominatedAgentIDColumn;
            }
        }
        
        public DataColumn DestinationUnLocationIDColumn {
            get {
              if ((mDestinationUnLocationIDColumn != null)) {
                return mDestinationUnLocationIDColumn;
              }
              mDestinationUnLocationIDColumn = this.GetColumn("DestinationUnLocationID", true);
              return mDestinationUnLocationIDColumn;
            }
        }
        
        public DataColumn OriginUnLocationIDColumn {
            get {
              if ((mOriginUnLocationIDColumn != null)) {
                return mOriginUnLocationIDColumn;
              }
              mOriginUnLocationIDColumn = this.GetColumn("OriginUnLocationID", true);
              return mOriginUnLocationIDColumn;
            }
        }
        
        public DataColumn ConsignmentStateIDColumn {
            get {
              if ((mConsignmentStateIDColumn != null)) {
                return mConsignmentStateIDColumn;
              }
              mConsignmentStateIDColumn = this.GetColumn("ConsignmentStateID", true);
              return mConsignmentStateIDColumn;
            }
        }
        
        /// <summary>
        /// The lookup name is simply "Location". It matches only that exact column and none of the
        /// longer origin or destination names.
        /// </summary>
        public DataColumn LocationColumn {
            get {
              if ((mLocationColumn != null)) {
                return mLocationColumn;
              }
              mLocationColumn = this.GetColumn("Location", true);
              return mLocationColumn;
            }
        }
        
        public DataColumn ConsignmentCategoryDescriptionColumn {
            get {
              if ((mConsignmentCategoryDescriptionColumn != null)) {
                return mConsignmentCategoryDescriptionColumn;
              }
              mConsignmentCategoryDescriptionColumn = this.GetColumn("ConsignmentCategoryDescription", true);
              return mConsignmentCategoryDescriptionColumn;
            }
        }
        
        public DataColumn BadgeIDColumn {
            get {
              if ((mBadgeIDColumn != null)) {
                return mBadgeIDColumn;
              }
              mBadgeIDColumn = this.GetColumn("BadgeID", true);
              return mBadgeIDColumn;
            }
        }
        
        public DataColumn ShedCodeColumn {
            get {
              if ((mShedCodeColumn != null)) {
                return mShedCodeColumn;
              }
              mShedCodeColumn = this.GetColumn("ShedCode", true);
              return mShedCodeColumn;
            }
        }
        
        public DataColumn ShedLocationColumn {
            get {
              if ((mShedLocationColumn != null)) {
                return mShedLocationColumn;
              }
              mShedLocationColumn = this.GetColumn("ShedLocation", true);
              return mShedLocationColumn;
            }
        }
        
        public DataColumn CarrierCodeColumn {
            get {
              if ((mCarrierCodeColumn != null)) {
                return mCarrierCodeColumn;
              }
              mCarrierCodeColumn = this.GetColumn("CarrierCode", true);
              return mCarrierCodeColumn;
            }
        }
        
        public DataColumn CarrierNameColumn {
            get {
              if ((mCarrierNameColumn != null)) {
                return mCarrierNameColumn;
              }
              mCarrierNameColumn = this.GetColumn("CarrierName", true);
              return mCarrierNameColumn;
            }
        }
        
        public DataColumn SdcCodeColumn {
            get {
              if ((mSdcCodeColumn != null)) {
                return mSdcCodeColumn;
              }
              mSdcCodeColumn = this.GetColumn("SdcCode", true);
              return mSdcCodeColumn;
            }
        }
        
        /// <summary>
        /// AgentID, AgentCode and AgentName are three columns, each resolved by its own property.
        /// They also differ from AgentReference and NominatedAgentID above.
        /// </summary>
        public DataColumn AgentIDColumn {
            get {
              if ((mAgentIDColumn != null)) {
                return mAgentIDColumn;
              }
              mAgentIDColumn = this.GetColumn("AgentID", true);
              return mAgentIDColumn;
            }
        }
        
        public DataColumn AgentCodeColumn {
            get {
              if ((mAgentCodeColumn != null)) {
                return mAgentCodeColumn;
              }
              mAgentCodeColumn = this.GetColumn("AgentCode", true);
              return mAgentCodeColumn;
            }
        }
        
        public DataColumn AgentNameColumn {
            get {
              if ((mAgentNameColumn != null)) {
                return mAgentNameColumn;
              }
              mAgentNameColumn = this.GetColumn("AgentName", true);
              return mAgentNameColumn;
            }
        }
        
        public DataColumn CustomsStatusCodeColumn {
            get {
              if ((mCustomsStatusCodeColumn != null)) {
                return mCustomsStatusCodeColumn;
              }
              mCustomsStatusCodeColumn = this.GetColumn("CustomsStatusCode", true);
              return mCustomsStatusCodeColumn;
            }
        }
        
        public DataColumn CustomsStatusDescriptionColumn {
            get {
              if ((mCustomsStatusDescriptionColumn != null)) {
                return mCustomsStatusDescriptionColumn;
              }
              mCustomsStatusDescriptionColumn = this.GetColumn("CustomsStatusDescription", true);
              return mCustomsStatusDescriptionColumn;
            }
        }
        
        public DataColumn OriginPortCodeColumn {
            get {
              if ((mOriginPortCodeColumn != null)) {
                return mOriginPortCodeColumn;
              }
              mOriginPortCodeColumn = this.GetColumn("OriginPortCode", true);
              return mOriginPortCodeColumn;
            }
        }
        
        public DataColumn OriginNameColumn {
            get {
              if ((mOriginNameColumn != null)) {
                return mOriginNameColumn;
              }
              mOriginNameColumn = this.GetColumn("OriginName", true);
              return mOriginNameColumn;
            }
        }
        
        public DataColumn DestinationPortCodeColumn {
            get {
              if ((mDestinationPortCodeColumn != null)) {
                return mDestinationPortCodeColumn;
              }
              mDestinationPortCodeColumn = this.GetColumn("DestinationPortCode", true);
              return mDestinationPortCodeColumn;
            }
        }
        
        public DataColumn DestinationNameColumn {
            get {
              if ((mDestinationNameColumn != null)) {
                return mDestinationNameColumn;
              }
              mDestinationNameColumn = this.GetColumn("DestinationName", true);
              return mDestinationNameColumn;
            }
        }
        
        public DataColumn CommunityHandlingCodesColumn {
            get {
              if ((mCommunityHandlingCodesColumn != null)) {
                return mCommunityHandlingCodesColumn;
              }
              mCommunityHandlingCodesColumn = this.GetColumn("CommunityHandlingCodes", true);
              return mCommunityHandlingCodesColumn;
            }
        }
        
        /// <summary>
        /// Same cached lookup as above, for the TemporaryStorageEndDate column.
        /// </summary>
        public DataColumn TemporaryStorageEndDateColumn {
            get {
              if ((mTemporaryStorageEndDateColumn != null)) {
                return mTemporaryStorageEndDateColumn;
              }
              mTemporaryStorageEndDateColumn = this.GetColumn("TemporaryStorageEndDate", true);
              return mTemporaryStorageEndDateColumn;
            }
        }
        
        /// <summary>
        /// Last column property. Like the others, it performs its lookup at most once per table
        /// instance when the lookup succeeds.
        /// </summary>
        public DataColumn MovementReferenceNumberColumn {
            get {
              if ((mMovementReferenceNumberColumn != null)) {
                return mMovementReferenceNumberColumn;
              }
              mMovementReferenceNumberColumn = this.GetColumn("MovementReferenceNumber", true);
              return mMovementReferenceNumberColumn;
            }
        }
        
        /// <summary>
        /// Builds a new RdbTableMappingInfo for this table on each call and returns it without
        /// storing it here. It sets the source owner and object names, then replaces the column
        /// mappings with one entry per column.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
        RdbTableMappingInfo objMappingInfo = new RdbTableMappingInfo(this);
        
        // The owner name and the source object name are fixed strings. Pointing this table at a
        // different source object means editing these two lines.
        objMappingInfo.SourceOwnerName = "Ccsuk";
        objMappingInfo.SourceTableName = "ListErtsInventoryView";
        
        objMappingInfo.ConcurrencyColumnName = "";
        // SourceColumnNames is given as "*" instead of a list of names. The column mappings below
        // still name each of the 58 columns one by one.
        objMappingInfo.SourceColumnNames = "*";
        // c1 refers to the mapping object's own column mapping collection, which is a reference
        // type. The Clear and Add calls below therefore change objMappingInfo directly.
        DataColumnMappingCollection c1 = objMappingInfo.TableMapping.ColumnMappings;
        // Clearing first drops whatever the collection held after construction. Afterwards it
        // holds exactly the 58 mappings added below.
        c1.Clear();
        
       // Add column mappings.
        c1.Add("ErtsInventoryID" , "ErtsInventoryID" );
        // Each Add pairs a source column name (first argument) with a table column name (second
        // argument). Here the two are always identical, so source AirWaybillPrefix fills table
        // column AirWaybillPrefix. Renaming the table side also requires the same change in the
        // property lookup and the caption.
        c1.Add("AirWaybillPrefix" , "AirWaybillPrefix" );
        c1.Add("AirWaybillMaster" , "AirWaybillMaster" );
        c1.Add("AirWaybillHouse" , "AirWaybillHouse" );
        c1.Add("AirWaybillSplitReference" , "AirWaybillSplitReference" );
        c1.Add("PiecesExpected" , "PiecesExpected" );
        c1.Add("PiecesReceived" , "PiecesReceived" );
        c1.Add("GrossWeight" , "GrossWeight" );
        c1.Add("PiecesDelivered" , "PiecesDelivered" );
        c1.Add("FlightNumber" , "FlightNumber" );
        c1.Add("FlightDate" , "FlightDate" );
        c1.Add("CarrierID" , "CarrierID" );
        c1.Add("GoodsDescription" , "GoodsDescription" );
        c1.Add("SdcCodeID" , "SdcCodeID" );
        c1.Add("PackagesAndMarks" , "PackagesAndMarks" );
        c1.Add("CustomsStatusID" , "CustomsStatusID" );
        c1.Add("ErtsInventoryStatusID" , "ErtsInventoryStatusID" );
        // ErtsInventoryStatusID and ErtsInventoryStatus each get their own identity mapping, so
        // both values arrive as separate columns.
        c1.Add("ErtsInventoryStatus" , "ErtsInventoryStatus" );
        c1.Add("OriginLocationID" , "OriginLocationID" );
        c1.Add("CustomsSummaryText" , "CustomsSummaryText" );
        c1.Add("CustomsSummaryTime" , "CustomsSummaryTime" );
        c1.Add("ConsignmentCategoryID" , "ConsignmentCategoryID" );
        c1.Add("Status1Set" , "Status1Set" );
        c1.Add("Status2Set" , "Status2Set" );
        c1.Add("NominatedAgentSet" , "NominatedAgentSet" );
        c1.Add("IsPreArrival" , "IsPreArrival" );
        c1.Add("Finalised" , "Finalised" );
        // IsRecordDeleted and IsDeleted are mapped separately, and either can be present without
        // the other.
        c1.Add("IsRecordDeleted" , "IsRecordDeleted" );
        c1.Add("IsDeleted" , "IsDeleted" );
        c1.Add("ModifiedOn" , "ModifiedOn" );
        c1.Add("CreatedOn" , "CreatedOn" );
        c1.Add("CreatedBy" , "CreatedBy" );
        c1.Add("AgentReference" , "AgentReference" );
        c1.Add("DestinationLocationID" , "DestinationLocationID" );
        c1.Add("NominatedAgentID" , "NominatedAgentID" );
        c1.Add("DestinationUnLocationID" , "DestinationUnLocationID" );
        c1.Add("OriginUnLocationID" , "OriginUnLocationID" );
        c1.Add("ConsignmentStateID" , "ConsignmentStateID" );
        // Location maps to a column of the same short name, matched exactly by LocationColumn.
        c1.Add("Location" , "Location" );
        c1.Add("ConsignmentCategoryDescription" , "ConsignmentCategoryDescription" );
        c1.Add("BadgeID" , "BadgeID" );
        c1.Add("ShedCode" , "ShedCode" );
        c1.Add("ShedLocation" , "ShedLocation" );
        c1.Add("CarrierCode" , "CarrierCode" );
        c1.Add("CarrierName" , "CarrierName" );
        c1.Add("SdcCode" , "SdcCode" );
        c1.Add("AgentID" , "AgentID" );
        c1.Add("AgentCode" , "AgentCode" );
        c1.Add("AgentName" , "AgentName" );
        c1.Add("CustomsStatusCode" , "CustomsStatusCode" );
        c1.Add("CustomsStatusDescription" , "CustomsStatusDescription" );
        c1.Add("OriginPortCode" , "OriginPortCode" );
        c1.Add("OriginName" , "OriginName" );
        c1.Add("DestinationPortCode" , "DestinationPortCode" );
        c1.Add("DestinationName" , "DestinationName" );
        c1.Add("CommunityHandlingCodes" , "CommunityHandlingCodes" );
        c1.Add("TemporaryStorageEndDate" , "TemporaryStorageEndDate" );
        // Last mapping. The count of Add calls here equals the count of cached column fields and
        // caption lines, 58 each.
        c1.Add("MovementReferenceNumber" , "MovementReferenceNumber" );
        return objMappingInfo;
      }
        
        /// <summary>
        /// Only forwards to the base implementation. This override adds no steps, so removing it
        /// would leave behaviour unchanged.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
        base.UpdateTableMappingInfo();
      }
        
        /// <summary>
        /// Calls the base setup first and then assigns captions. Because the assignments come
        /// afterwards, any caption the base may have set is replaced. Every line reads its column
        /// through the caching property, so once this method finishes, all 58 column fields are
        /// filled.
        /// </summary>
        public override void InitColumnProperties() {
        base.InitColumnProperties();
        
      // Each caption is set to the column's own name. Every property must return a column here,
      // because a null from any lookup would throw NullReferenceException at that line and leave
      // every later caption unset.
      this.ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
      
      this.AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
      
      this.AirWaybillMasterColumn.Caption = "AirWaybillMaster";
      
      this.AirWaybillHouseColumn.Caption = "AirWaybillHouse";
      
      this.AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
      
      this.PiecesExpectedColumn.Caption = "PiecesExpected";
      
      this.PiecesReceivedColumn.Caption = "PiecesReceived";
      
      this.GrossWeightColumn.Caption = "GrossWeight";
      
      this.PiecesDeliveredColumn.Caption = "PiecesDelivered";
      
      this.FlightNumberColumn.Caption = "FlightNumber";
      
      this.FlightDateColumn.Caption = "FlightDate";
      
      this.CarrierIDColumn.Caption = "CarrierID";
      
      this.GoodsDescriptionColumn.Caption = "GoodsDescription";
      
      this.SdcCodeIDColumn.Caption = "SdcCodeID";
      
      this.PackagesAndMarksColumn.Caption = "PackagesAndMarks";
      
      this.CustomsStatusIDColumn.Caption = "CustomsStatusID";
      
      this.ErtsInventoryStatusIDColumn.Caption = "ErtsInventoryStatusID";
      
      // Same caption rule for the ErtsInventoryStatus and OriginLocationID columns: the displayed
      // text equals the column name.
      this.ErtsInventoryStatusColumn.Caption = "ErtsInventoryStatus";
      
      this.OriginLocationIDColumn.Caption = "OriginLocationID";
      
      this.CustomsSummaryTextColumn.Caption = "CustomsSummaryText";
      
      this.CustomsSummaryTimeColumn.Caption = "CustomsSummaryTime";
      
      this.ConsignmentCategoryIDColumn.Caption = "ConsignmentCategoryID";
      
      this.Status1SetColumn.Caption = "Status1Set";
      
      this.Status2SetColumn.Caption = "Status2Set";
      
      this.NominatedAgentSetColumn.Caption = "NominatedAgentSet";
      
      this.IsPreArrivalColumn.Caption = "IsPreArrival";
      
      this.FinalisedColumn.Caption = "Finalised";
      
      this.IsRecordDeletedColumn.Caption = "IsRecordDeleted";
      
      // IsDeleted gets its own caption, distinct from IsRecordDeleted just above.
      this.IsDeletedColumn.Caption = "IsDeleted";
      
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      
      this.CreatedOnColumn.Caption = "CreatedOn";
      
      this.CreatedByColumn.Caption = "CreatedBy";
      
      this.AgentReferenceColumn.Caption = "AgentReference";
      
      this.DestinationLocationIDColumn.Caption = "DestinationLocationID";
      
      this.NominatedAgentIDColumn.Caption = "NominatedAgentID";
      
      this.DestinationUnLocationIDColumn.Caption = "DestinationUnLocationID";
      
      this.OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
      
      this.ConsignmentStateIDColumn.Caption = "ConsignmentStateID";
      
      // Location's caption is the bare name, as with every other column.
      this.LocationColumn.Caption = "Location";
      
      this.ConsignmentCategoryDescriptionColumn.Caption = "ConsignmentCategoryDescription";
      
      this.BadgeIDColumn.Caption = "BadgeID";
      
      this.ShedCodeColumn.Caption = "ShedCode";
      
      this.ShedLocationColumn.Caption = "ShedLocation";
      
      this.CarrierCodeColumn.Caption = "CarrierCode";
      
      this.CarrierNameColumn.Caption = "CarrierName";
      
      this.SdcCodeColumn.Caption = "SdcCode";
      
      this.AgentIDColumn.Caption = "AgentID";
      
      this.AgentCodeColumn.Caption = "AgentCode";
      
      this.AgentNameColumn.Caption = "AgentName";
      
      this.CustomsStatusCodeColumn.Caption = "CustomsStatusCode";
      
      this.CustomsStatusDescriptionColumn.Caption = "CustomsStatusDescription";
      
      this.OriginPortCodeColumn.Caption = "OriginPortCode";
      
      this.OriginNameColumn.Caption = "OriginName";
      
      this.DestinationPortCodeColumn.Caption = "DestinationPortCode";
      
      this.DestinationNameColumn.Caption = "DestinationName";
      
      this.CommunityHandlingCodesColumn.Caption = "CommunityHandlingCodes";
      
      this.TemporaryStorageEndDateColumn.Caption = "TemporaryStorageEndDate";
      
      // Last caption. Each line touches only one column, so the order of these assignments does
      // not change the result.
      this.MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
      }
    }
}
