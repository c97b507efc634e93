/*
 * Defines the typed table for AgentInventory rows. It tells the DataTable machinery to build
 * AgentInventory objects for its rows and names the data source key. It also describes how each of
 * its 41 columns maps to the AgentInventory table under the Ccsuk owner. Each column object is
 * looked up by name the first time its property is read, then cached in a private field so later
 * reads skip the lookup. CreateTableMappingInfo gives the persistence layer the source owner,
 * table name, concurrency column and a one-to-one column mapping, while InitColumnProperties reads
 * every column property to set captions, which fills every cached field. The same column name text
 * appears in a getter, in the mapping and in a caption, and the three must stay in step when a
 * column is added or renamed.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// The table holding <see cref="AgentInventory"/> rows.
    /// </summary>
    [global::System.Serializable()]
    [BindingBrowsableAttribute(false)]
    public class AgentInventoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Cache for the AgentInventoryID column object. Like each of the 41 fields in this block,
        /// it starts null and only its matching property assigns it, the first time that property
        /// runs. The serialization constructor does not set these fields, so on a deserialized
        /// table they start null again and are resolved afresh on first use.
        /// </summary>
        private DataColumn mAgentInventoryIDColumn;
        private DataColumn mErtsInventoryIDColumn;
        private DataColumn mNominatedAgentIDColumn;
        private DataColumn mParentAirWaybillIdColumn;
        private DataColumn mOriginLocationIDColumn;
        private DataColumn mDestinationLocationIDColumn;
        private DataColumn mReceiptLocationIDColumn;
        private DataColumn mShedIDColumn;
        private DataColumn mCarrierIDColumn;
        private DataColumn mSdcCodeIDColumn;
        private DataColumn mInventoryStatusIDColumn;
        private DataColumn mCustomsStatusIDColumn;
        private DataColumn mRenominateToAgentIDColumn;
        private DataColumn mAirWaybillPrefixColumn;
        private DataColumn mAirWaybillMasterColumn;
        private DataColumn mAirWaybillHouseColumn;
        private DataColumn mAirWaybillSplitReferenceColumn;
        private DataColumn mFlightNumberColumn;
        private DataColumn mFlightDateColumn;
        private DataColumn mIsMasterColumn;
        private DataColumn mPiecesExpectedColumn;
        /// <summary>
        /// Field names follow the column names exactly, including PiecesRecieved, so searching for
        /// a column's text finds its field, getter, mapping line and caption line together.
        /// </summary>
        private DataColumn mPiecesRecievedColumn;
        private DataColumn mGrossWeightColumn;
        private DataColumn mGoodsDescriptionColumn;
        private DataColumn mStatus1SetColumn;
        private DataColumn mStatus2SetColumn;
        private DataColumn mCcsCreationTimeColumn;
        private DataColumn mCustomsSummaryTextColumn;
        private DataColumn mCustomsSummaryTimeColumn;
        private DataColumn mAgentReferenceColumn;
        private DataColumn mStatusTimeColumn;
        private DataColumn mIsPreArrivalColumn;
        private DataColumn mIsAgentPrearrivalColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mFinalisedColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        /// <summary>
        /// Cache for the RowVersion column, the same column that CreateTableMappingInfo names as
        /// the concurrency column.
        /// </summary>
        private DataColumn mRowVersionColumn;
        /// <summary>
        /// Last of the 41 cached columns. A new column needs a field here, a getter, a mapping line
        /// and a caption line to be handled like the others.
        /// </summary>
        private DataColumn mTemporaryStorageEndDateColumn;

        /// <summary>
        /// Creates a new <see cref="AgentInventoryDataTable"/>.
        /// </summary>
        public AgentInventoryDataTable()
        {
        }
        
        /// <summary>
        /// Creates a new <see cref="AgentInventoryDataTable" />
        /// with the specified <see cref="SerializationInfo" /> and 
        /// <see cref="StreamingContext" />.
        /// </summary>
        /// <param name="pInfo">The <see cref="SerializationInfo" />.</param>
        /// <param name="pContext">The <see cref="StreamingContext" />.</param>
        protected AgentInventoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }
              
        /// <summary>
        /// Creates a new <see cref="AgentInventory"/>, with the same structure 
        /// as this <see cref="AgentInventoryDataTable"/>.
        /// </summary>
        /// <param name="pRowBuilder">The row builder.</param>
        /// <returns>The new <see cref="AgentInventory"/>.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // The DataTable calls this whenever it creates a row, whether through NewRow or while
            // loading data, so the rows of this table are AgentInventory objects. GetRowType below
            // must name the same class, so the type the table reports matches the objects it
            // actually builds.
            return new AgentInventory(pRowBuilder);
        }
        
        /// <summary>
        /// Gets the row type.
        /// </summary>
        /// <returns>The type of <see cref="AgentInventory"/>.</returns>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This is a typed dataset class contained in a read only assembly")]
        protected override Type GetRowType()
        {
            // Reports the concrete row class to the DataTable. Keep it in step with the class
            // constructed in NewRowFromBuilder.
            return typeof(AgentInventory);
        }
        
        /// <summary>Gets the data source identifier that the table uses for persistence operations.</summary>
        /// <value>The data source identifier.</value>
        public override string DataSourceKeyName
        {
            // The persistence layer reads this key to pick which configured data source serves
            // this table.
            get
            {
                // The key is a fixed literal, so every AgentInventoryDataTable instance resolves
                // to the same data source.
                return "default";
            }
        }
              
        /// <summary>
        /// Gets the AgentInventoryID column.
        /// </summary>
        /// <value>The AgentInventoryID column.</value>        
        public DataColumn AgentInventoryIDColumn
        {
            get
            {
              // Lazy lookup: the first read asks GetColumn for the column named AgentInventoryID
              // and stores the result, and each later read returns the stored object at once. If
              // GetColumn returned null, this check would fail again on the next read and the
              // lookup would simply be repeated.
              if ((mAgentInventoryIDColumn != null)) return mAgentInventoryIDColumn;
              // The name passed here must match the dataset column name used in
              // CreateTableMappingInfo and in InitColumnProperties. Every getter in this class
              // passes the same second argument.
              mAgentInventoryIDColumn = this.GetColumn("AgentInventoryID", true);
              return mAgentInventoryIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the ErtsInventoryID column.
        /// </summary>
        /// <value>The ErtsInventoryID column.</value>        
        public DataColumn ErtsInventoryIDColumn
        {
            get
            {
              // Same cached lookup as AgentInventoryIDColumn. Only the field and the name string
              // differ from getter to getter.
              if ((mErtsInventoryIDColumn != null)) return mErtsInventoryIDColumn;
              mErtsInventoryIDColumn = this.GetColumn("ErtsInventoryID", true);
              return mErtsInventoryIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the NominatedAgentID column.
        /// </summary>
        /// <value>The NominatedAgentID column.</value>        
        public DataColumn NominatedAgentIDColumn
        {
            get
            {
              // Cached after the first read, so repeated access in loops over rows costs only a
              // null check.
              if ((mNominatedAgentIDColumn != null)) return mNominatedAgentIDColumn;
              mNominatedAgentIDColumn = this.GetColumn("NominatedAgentID", true);
              return mNominatedAgentIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the ParentAirWaybillId column.
        /// </summary>
        /// <value>The ParentAirWaybillId column.</value>        
        public DataColumn ParentAirWaybillIdColumn
        {
            get
            {
              if ((mParentAirWaybillIdColumn != null)) return mParentAirWaybillIdColumn;
              // ParentAirWaybillId keeps its mixed-case Id here, exactly as written in its mapping
              // and caption lines.
              mParentAirWaybillIdColumn = this.GetColumn("ParentAirWaybillId", true);
              return mParentAirWaybillIdColumn;
            }
        }
        
        /// <summary>
        /// Gets the OriginLocationID column.
        /// </summary>
        /// <value>The OriginLocationID column.</value>        
        public DataColumn OriginLocationIDColumn
        {
            get
            {
              // Each location column has its own field and lookup; none share a cached object.
              if ((mOriginLocationIDColumn != null)) return mOriginLocationIDColumn;
              mOriginLocationIDColumn = this.GetColumn("OriginLocationID", true);
              return mOriginLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the DestinationLocationID column.
        /// </summary>
        /// <value>The DestinationLocationID column.</value>        
        public DataColumn DestinationLocationIDColumn
        {
            get
            {
              if ((mDestinationLocationIDColumn != null)) return mDestinationLocationIDColumn;
              mDestinationLocationIDColumn = this.GetColumn("DestinationLocationID", true);
              return mDestinationLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the ReceiptLocationID column.
        /// </summary>
        /// <value>The ReceiptLocationID column.</value>        
        public DataColumn ReceiptLocationIDColumn
        {
            get
            {
              if ((mReceiptLocationIDColumn != null)) return mReceiptLocationIDColumn;
              mReceiptLocationIDColumn = this.GetColumn("ReceiptLocationID", true);
              return mReceiptLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the ShedID column.
        /// </summary>
        /// <value>The ShedID column.</value>        
        public DataColumn ShedIDColumn
        {
            get
            {
              if ((mShedIDColumn != null)) return mShedIDColumn;
              mShedIDColumn = this.GetColumn("ShedID", true);
              return mShedIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the CarrierID column.
        /// </summary>
        /// <value>The CarrierID column.</value>        
        public DataColumn CarrierIDColumn
        {
            get
            {
              if ((mCarrierIDColumn != null)) return mCarrierIDColumn;
              mCarrierIDColumn = this.GetColumn("CarrierID", true);
              return mCarrierIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the SdcCodeID column.
        /// </summary>
        /// <value>The SdcCodeID column.</value>        
        public DataColumn SdcCodeIDColumn
        {
            get
            {
              // Same lazy pattern. Renaming this column means changing this string, the mapping's
              // dataset side and the caption together.
              if ((mSdcCodeIDColumn != null)) return mSdcCodeIDColumn;
              mSdcCodeIDColumn = this.GetColumn("SdcCodeID", true);
              return mSdcCodeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the InventoryStatusID column.
        /// </summary>
        /// <value>The InventoryStatusID column.</value>        
        public DataColumn InventoryStatusIDColumn
        {
            get
            {
              if ((mInventoryStatusIDColumn != null)) return mInventoryStatusIDColumn;
              mInventoryStatusIDColumn = this.GetColumn("InventoryStatusID", true);
              return mInventoryStatusIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the CustomsStatusID column.
        /// </summary>
        /// <value>The CustomsStatusID column.</value>        
        public DataColumn CustomsStatusIDColumn
        {
            get
            {
              if ((mCustomsStatusIDColumn != null)) return mCustomsStatusIDColumn;
              mCustomsStatusIDColumn = this.GetColumn("CustomsStatusID", true);
              return mCustomsStatusIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the RenominateToAgentID column.
        /// </summary>
        /// <value>The RenominateToAgentID column.</value>        
        public DataColumn RenominateToAgentIDColumn
        {
            get
            {
              if ((mRenominateToAgentIDColumn != null)) return mRenominateToAgentIDColumn;
              mRenominateToAgentIDColumn = this.GetColumn("RenominateToAgentID", true);
              return mRenominateToAgentIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the AirWaybillPrefix column.
        /// </summary>
        /// <value>The AirWaybillPrefix column.</value>        
        public DataColumn AirWaybillPrefixColumn
        {
            get
            {
              if ((mAirWaybillPrefixColumn != null)) return mAirWaybillPrefixColumn;
              mAirWaybillPrefixColumn = this.GetColumn("AirWaybillPrefix", true);
              return mAirWaybillPrefixColumn;
            }
        }
        
        /// <summary>
        /// Gets the AirWaybillMaster column.
        /// </summary>
        /// <value>The AirWaybillMaster column.</value>        
        public DataColumn AirWaybillMasterColumn
        {
            get
            {
              // Same cached lookup; the AirWaybill columns are resolved independently of one
              // another.
              if ((mAirWaybillMasterColumn != null)) return mAirWaybillMasterColumn;
              mAirWaybillMasterColumn = this.GetColumn("AirWaybillMaster", true);
              return mAirWaybillMasterColumn;
            }
        }
        
        /// <summary>
        /// Gets the AirWaybillHouse column.
        /// </summary>
        /// <value>The AirWaybillHouse column.</value>        
        public DataColumn AirWaybillHouseColumn
        {
            get
            {
              if ((mAirWaybillHouseColumn != null)) return mAirWaybillHouseColumn;
              mAirWaybillHouseColumn = this.GetColumn("AirWaybillHouse", true);
              return mAirWaybillHouseColumn;
            }
        }
        
        /// <summary>
        /// Gets the AirWaybillSplitReference column.
        /// </summary>
        /// <value>The AirWaybillSplitReference column.</value>        
        public DataColumn AirWaybillSplitReferenceColumn
        {
            get
            {
              if ((mAirWaybillSplitReferenceColumn != null)) return mAirWaybillSplitReferenceColumn;
              mAirWaybillSplitReferenceColumn = this.GetColumn("AirWaybillSplitReference", true);
              return mAirWaybillSplitReferenceColumn;
            }
        }
        
        /// <summary>
        /// Gets the FlightNumber column.
        /// </summary>
        /// <value>The FlightNumber column.</value>        
        public DataColumn FlightNumberColumn
        {
            get
            {
              if ((mFlightNumberColumn != null)) return mFlightNumberColumn;
              mFlightNumberColumn = this.GetColumn("FlightNumber", true);
              return mFlightNumberColumn;
            }
        }
        
        /// <summary>
        /// Gets the FlightDate column.
        /// </summary>
        /// <value>The FlightDate column.</value>        
        public DataColumn FlightDateColumn
        {
            get
            {
              // Same cached lookup for FlightDate; the getter does not check or convert the
              // column's type.
              if ((mFlightDateColumn != null)) return mFlightDateColumn;
              mFlightDateColumn = this.GetColumn("FlightDate", true);
              return mFlightDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the IsMaster column.
        /// </summary>
        /// <value>The IsMaster column.</value>        
        public DataColumn IsMasterColumn
        {
            get
            {
              if ((mIsMasterColumn != null)) return mIsMasterColumn;
              mIsMasterColumn = this.GetColumn("IsMaster", true);
              return mIsMasterColumn;
            }
        }
        
        /// <summary>
        /// Gets the PiecesExpected column.
        /// </summary>
        /// <value>The PiecesExpected column.</value>        
        public DataColumn PiecesExpectedColumn
        {
            get
            {
              if ((mPiecesExpectedColumn != null)) return mPiecesExpectedColumn;
              mPiecesExpectedColumn = this.GetColumn("PiecesExpected", true);
              return mPiecesExpectedColumn;
            }
        }
        
        /// <summary>
        /// Gets the PiecesRecieved column.
        /// </summary>
        /// <value>The PiecesRecieved column.</value>        
        public DataColumn PiecesRecievedColumn
        {
            get
            {
              if ((mPiecesRecievedColumn != null)) return mPiecesRecievedColumn;
              // The string PiecesRecieved must match its mapping and caption text character for
              // character for the lookup to find the same column.
              mPiecesRecievedColumn = this.GetColumn("PiecesRecieved", true);
              return mPiecesRecievedColumn;
            }
        }
        
        /// <summary>
        /// Gets the GrossWeight column.
        /// </summary>
        /// <value>The GrossWeight column.</value>        
        public DataColumn GrossWeightColumn
        {
            get
            {
              if ((mGrossWeightColumn != null)) return mGrossWeightColumn;
              mGrossWeightColumn = this.GetColumn("GrossWeight", true);
              return mGrossWeightColumn;
            }
        }
        
        /// <summary>
        /// Gets the GoodsDescription column.
        /// </summary>
        /// <value>The GoodsDescription column.</value>        
        public DataColumn GoodsDescriptionColumn
        {
            get
            {
              if ((mGoodsDescriptionColumn != null)) return mGoodsDescriptionColumn;
              mGoodsDescriptionColumn = this.GetColumn("GoodsDescription", true);
              return mGoodsDescriptionColumn;
            }
        }
        
        /// <summary>
        /// Gets the Status1Set column.
        /// </summary>
        /// <value>The Status1Set column.</value>        
        public DataColumn Status1SetColumn
        {
            get
            {
              if ((mStatus1SetColumn != null)) return mStatus1SetColumn;
              mStatus1SetColumn = this.GetColumn("Status1Set", true);
              return mStatus1SetColumn;
            }
        }
        
        /// <summary>
        /// Gets the Status2Set column.
        /// </summary>
        /// <value>The Status2Set column.</value>        
        public DataColumn Status2SetColumn
        {
            get
            {
              if ((mStatus2SetColumn != null)) return mStatus2SetColumn;
              mStatus2SetColumn = this.GetColumn("Status2Set", true);
              return mStatus2SetColumn;
            }
        }
        
        /// <summary>
        /// Gets the CcsCreationTime column.
        /// </summary>
        /// <value>The CcsCreationTime column.</value>        
        public DataColumn CcsCreationTimeColumn
        {
            get
            {
              if ((mCcsCreationTimeColumn != null)) return mCcsCreationTimeColumn;
              mCcsCreationTimeColumn = this.GetColumn("CcsCreationTime", true);
              return mCcsCreationTimeColumn;
            }
        }
        
        /// <summary>
        /// Gets the CustomsSummaryText column.
        /// </summary>
        /// <value>The CustomsSummaryText column.</value>        
        public DataColumn CustomsSummaryTextColumn
        {
            get
            {
              if ((mCustomsSummaryTextColumn != null)) return mCustomsSummaryTextColumn;
              mCustomsSummaryTextColumn = this.GetColumn("CustomsSummaryText", true);
              return mCustomsSummaryTextColumn;
            }
        }
        
        /// <summary>
        /// Gets the CustomsSummaryTime column.
        /// </summary>
        /// <value>The CustomsSummaryTime column.</value>        
        public DataColumn CustomsSummaryTimeColumn
        {
            get
            {
              if ((mCustomsSummaryTimeColumn != null)) return mCustomsSummaryTimeColumn;
              mCustomsSummaryTimeColumn = this.GetColumn("CustomsSummaryTime", true);
              return mCustomsSummaryTimeColumn;
            }
        }
        
        /// <summary>
        /// Gets the AgentReference column.
        /// </summary>
        /// <value>The AgentReference column.</value>        
        public DataColumn AgentReferenceColumn
        {
            get
            {
              if ((mAgentReferenceColumn != null)) return mAgentReferenceColumn;
              // Same cached lookup. The name is passed as written, with no case change.
              mAgentReferenceColumn = this.GetColumn("AgentReference", true);
              return mAgentReferenceColumn;
            }
        }
        
        /// <summary>
        /// Gets the StatusTime column.
        /// </summary>
        /// <value>The StatusTime column.</value>        
        public DataColumn StatusTimeColumn
        {
            get
            {
              if ((mStatusTimeColumn != null)) return mStatusTimeColumn;
              mStatusTimeColumn = this.GetColumn("StatusTime", true);
              return mStatusTimeColumn;
            }
        }
        
        /// <summary>
        /// Gets the IsPreArrival column.
        /// </summary>
        /// <value>The IsPreArrival column.</value>        
        public DataColumn IsPreArrivalColumn
        {
            get
            {
              if ((mIsPreArrivalColumn != null)) return mIsPreArrivalColumn;
              mIsPreArrivalColumn = this.GetColumn("IsPreArrival", true);
              return mIsPreArrivalColumn;
            }
        }
        
        /// <summary>
        /// Gets the IsAgentPrearrival column.
        /// </summary>
        /// <value>The IsAgentPrearrival column.</value>        
        public DataColumn IsAgentPrearrivalColumn
        {
            get
            {
              if ((mIsAgentPrearrivalColumn != null)) return mIsAgentPrearrivalColumn;
              mIsAgentPrearrivalColumn = this.GetColumn("IsAgentPrearrival", true);
              return mIsAgentPrearrivalColumn;
            }
        }
        
        /// <summary>
        /// Gets the IsDeleted column.
        /// </summary>
        /// <value>The IsDeleted column.</value>        
        public DataColumn IsDeletedColumn
        {
            get
            {
              if ((mIsDeletedColumn != null)) return mIsDeletedColumn;
              mIsDeletedColumn = this.GetColumn("IsDeleted", true);
              return mIsDeletedColumn;
            }
        }
        
        /// <summary>
        /// Gets the Finalised column.
        /// </summary>
        /// <value>The Finalised column.</value>        
        public DataColumn FinalisedColumn
        {
            get
            {
              if ((mFinalisedColumn != null)) return mFinalisedColumn;
              // Same cached lookup for Finalised. Reading any of these getters has no effect
              // beyond filling its own field.
              mFinalisedColumn = this.GetColumn("Finalised", true);
              return mFinalisedColumn;
            }
        }
        
        /// <summary>
        /// Gets the CreatedOn column.
        /// </summary>
        /// <value>The CreatedOn column.</value>        
        public DataColumn CreatedOnColumn
        {
            get
            {
              if ((mCreatedOnColumn != null)) return mCreatedOnColumn;
              mCreatedOnColumn = this.GetColumn("CreatedOn", true);
              return mCreatedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the CreatedBy column.
        /// </summary>
        /// <value>The CreatedBy column.</value>        
        public DataColumn CreatedByColumn
        {
            get
            {
              if ((mCreatedByColumn != null)) return mCreatedByColumn;
              mCreatedByColumn = this.GetColumn("CreatedBy", true);
              return mCreatedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the ModifiedOn column.
        /// </summary>
        /// <value>The ModifiedOn column.</value>        
        public DataColumn ModifiedOnColumn
        {
            get
            {
              if ((mModifiedOnColumn != null)) return mModifiedOnColumn;
              mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
              return mModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the ModifiedBy column.
        /// </summary>
        /// <value>The ModifiedBy column.</value>        
        public DataColumn ModifiedByColumn
        {
            get
            {
              if ((mModifiedByColumn != null)) return mModifiedByColumn;
              mModifiedByColumn = this.GetColumn("ModifiedBy", true);
              return mModifiedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the RowVersion column.
        /// </summary>
        /// <value>The RowVersion column.</value>        
        public DataColumn RowVersionColumn
        {
            get
            {
              if ((mRowVersionColumn != null)) return mRowVersionColumn;
              // This is the column named by ConcurrencyColumnName in CreateTableMappingInfo, so
              // its name must not change in only one of those places.
              mRowVersionColumn = this.GetColumn("RowVersion", true);
              return mRowVersionColumn;
            }
        }
        
        /// <summary>
        /// Gets the TemporaryStorageEndDate column.
        /// </summary>
        /// <value>The TemporaryStorageEndDate column.</value>        
        public DataColumn TemporaryStorageEndDateColumn
        {
            get
            {
              if ((mTemporaryStorageEndDateColumn != null)) return mTemporaryStorageEndDateColumn;
              // Last getter. It follows the same read-once, cache and return steps as all the
              // others.
              mTemporaryStorageEndDateColumn = this.GetColumn("TemporaryStorageEndDate", true);
              return mTemporaryStorageEndDateColumn;
            }
        }
        
        /// <summary>Creates the <see cref="TableMappingInfo"/> used by this <see cref="EntityTable"/>.</summary>
        /// <returns>The <see cref="TableMappingInfo"/>.</returns>        
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // Each call builds a new mapping object bound to this table, fills it and returns it.
            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            // The owner and table name together identify the source table that rows are read from
            // and written to.
            tableMapping.SourceOwnerName = "Ccsuk";
            tableMapping.SourceTableName = "AgentInventory";
            // Names the column the persistence layer uses as its concurrency token. It must stay
            // the same text as the RowVersion entry in the column mappings below.
            tableMapping.ConcurrencyColumnName = "RowVersion";
            // The asterisk stands for every column of the source table instead of a named list.
            tableMapping.SourceColumnNames = "*";
            
            // Works on the ADO.NET DataColumnMappingCollection held inside the mapping, so the
            // entries added below pair source column names with DataTable column names.
            DataColumnMappingCollection columns = tableMapping.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the 41 pairs added below, whatever the collection held
            // when the mapping object was created.
            columns.Clear();
            // Each Add takes the source column name first and the dataset column name second. Here
            // both are the same string, so a database rename changes only the first argument,
            // while a dataset rename changes the second argument, the getter and the caption.
            columns.Add("AgentInventoryID",  "AgentInventoryID");
            columns.Add("ErtsInventoryID",  "ErtsInventoryID");
            columns.Add("NominatedAgentID",  "NominatedAgentID");
            // ParentAirWaybillId keeps its mixed-case Id on both sides, matching the text used by
            // its getter.
            columns.Add("ParentAirWaybillId",  "ParentAirWaybillId");
            columns.Add("OriginLocationID",  "OriginLocationID");
            columns.Add("DestinationLocationID",  "DestinationLocationID");
            columns.Add("ReceiptLocationID",  "ReceiptLocationID");
            columns.Add("ShedID",  "ShedID");
            columns.Add("CarrierID",  "CarrierID");
            columns.Add("SdcCodeID",  "SdcCodeID");
            columns.Add("InventoryStatusID",  "InventoryStatusID");
            columns.Add("CustomsStatusID",  "CustomsStatusID");
            columns.Add("RenominateToAgentID",  "RenominateToAgentID");
            columns.Add("AirWaybillPrefix",  "AirWaybillPrefix");
            columns.Add("AirWaybillMaster",  "AirWaybillMaster");
            columns.Add("AirWaybillHouse",  "AirWaybillHouse");
            columns.Add("AirWaybillSplitReference",  "AirWaybillSplitReference");
            columns.Add("FlightNumber",  "FlightNumber");
            columns.Add("FlightDate",  "FlightDate");
            columns.Add("IsMaster",  "IsMaster");
            columns.Add("PiecesExpected",  "PiecesExpected");
            // PiecesRecieved is spelled the same here as in its field, getter and caption, so all
            // four change together.
            columns.Add("PiecesRecieved",  "PiecesRecieved");
            columns.Add("GrossWeight",  "GrossWeight");
            columns.Add("GoodsDescription",  "GoodsDescription");
            columns.Add("Status1Set",  "Status1Set");
            columns.Add("Status2Set",  "Status2Set");
            columns.Add("CcsCreationTime",  "CcsCreationTime");
            columns.Add("CustomsSummaryText",  "CustomsSummaryText");
            columns.Add("CustomsSummaryTime",  "CustomsSummaryTime");
            columns.Add("AgentReference",  "AgentReference");
            columns.Add("StatusTime",  "StatusTime");
            columns.Add("IsPreArrival",  "IsPreArrival");
            columns.Add("IsAgentPrearrival",  "IsAgentPrearrival");
            columns.Add("IsDeleted",  "IsDeleted");
            columns.Add("Finalised",  "Finalised");
            columns.Add("CreatedOn",  "CreatedOn");
            columns.Add("CreatedBy",  "CreatedBy");
            columns.Add("ModifiedOn",  "ModifiedOn");
            columns.Add("ModifiedBy",  "ModifiedBy");
            // This entry must keep the text given to ConcurrencyColumnName above.
            columns.Add("RowVersion",  "RowVersion");
            // Last of the 41 pairs, matching the 41 cached fields and the 41 caption lines.
            columns.Add("TemporaryStorageEndDate",  "TemporaryStorageEndDate");

            // The filled mapping goes back to the caller; this method stores nothing on the table.
            return tableMapping;
        }

        /// <summary>
        /// Overrides the base method without adding a table-specific step.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            // Only the base implementation runs, so updating this table's mapping behaves exactly
            // as the base class defines.
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Initializes the <see cref="DataColumn" /> instances.
        /// </summary>
        public override void InitColumnProperties()
        {
            // The base set-up runs first, so the captions assigned below come after it and replace
            // any caption that step gave these columns.
            base.InitColumnProperties();
            // Reading each property resolves and caches its column, so after this method all 41
            // cached fields are filled. Each caption is the column name itself.
            this.AgentInventoryIDColumn.Caption = "AgentInventoryID";
            this.ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
            this.NominatedAgentIDColumn.Caption = "NominatedAgentID";
            this.ParentAirWaybillIdColumn.Caption = "ParentAirWaybillId";
            this.OriginLocationIDColumn.Caption = "OriginLocationID";
            this.DestinationLocationIDColumn.Caption = "DestinationLocationID";
            this.ReceiptLocationIDColumn.Caption = "ReceiptLocationID";
            this.ShedIDColumn.Caption = "ShedID";
            this.CarrierIDColumn.Caption = "CarrierID";
            this.SdcCodeIDColumn.Caption = "SdcCodeID";
            this.InventoryStatusIDColumn.Caption = "InventoryStatusID";
            this.CustomsStatusIDColumn.Caption = "CustomsStatusID";
            this.RenominateToAgentIDColumn.Caption = "RenominateToAgentID";
            this.AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
            this.AirWaybillMasterColumn.Caption = "AirWaybillMaster";
            this.AirWaybillHouseColumn.Caption = "AirWaybillHouse";
            this.AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
            this.FlightNumberColumn.Caption = "FlightNumber";
            this.FlightDateColumn.Caption = "FlightDate";
            this.IsMasterColumn.Caption = "IsMaster";
            this.PiecesExpectedColumn.Caption = "PiecesExpected";
            // The caption text uses PiecesRecieved as written, the same as the column name.
            this.PiecesRecievedColumn.Caption = "PiecesRecieved";
            this.GrossWeightColumn.Caption = "GrossWeight";
            this.GoodsDescriptionColumn.Caption = "GoodsDescription";
            this.Status1SetColumn.Caption = "Status1Set";
            this.Status2SetColumn.Caption = "Status2Set";
            this.CcsCreationTimeColumn.Caption = "CcsCreationTime";
            this.CustomsSummaryTextColumn.Caption = "CustomsSummaryText";
            this.CustomsSummaryTimeColumn.Caption = "CustomsSummaryTime";
            this.AgentReferenceColumn.Caption = "AgentReference";
            this.StatusTimeColumn.Caption = "StatusTime";
            this.IsPreArrivalColumn.Caption = "IsPreArrival";
            this.IsAgentPrearrivalColumn.Caption = "IsAgentPrearrival";
            this.IsDeletedColumn.Caption = "IsDeleted";
            this.FinalisedColumn.Caption = "Finalised";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            this.RowVersionColumn.Caption = "RowVersion";
            // An unset DataColumn caption already reads back as its column name, so each line here
            // pins the caption to that text even if the base step set a different one. A new
            // column needs its own line here too.
            this.TemporaryStorageEndDateColumn.Caption = "TemporaryStorageEndDate";
        }
    }
}
