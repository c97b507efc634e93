/*
 * Supplies a typed table over the source named Ccsuk.ListAgentInventoryView whose rows are built
 * as ListAgentInventoryViewObject instances. Each column is reached through a property that looks
 * the DataColumn up by its literal name on first read and keeps it in a matching private field.
 * CreateTableMappingInfo names the source owner and table, sets the source column list to * and
 * pairs every source column with a table column of the same name. InitColumnProperties then runs
 * the base setup and sets each column's caption to that same name. Every column name string
 * therefore appears in three places (accessor, mapping pair, caption), and the three must be kept
 * in step by hand.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using FensaFen.Util;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Besides the base table it implements IRdbTable; the overrides below supply the row type, the
	/// data source key, the table mapping and the column setup, and the accessors give typed access
	/// to each column.
	/// </summary>
	[System.Serializable()][BindingBrowsable(false)]
	public class ListAgentInventoryViewObjectDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Cache fields for the column accessors. Each starts null and is set only by its own
		/// property on first read, so reading a field directly, rather than through its property,
		/// can still give null.
		/// </summary>
		private System.Data.DataColumn mAgentInventoryIDColumn;
		private System.Data.DataColumn mErtsInventoryIDColumn;
		private System.Data.DataColumn mNominatedAgentIDColumn;
		private System.Data.DataColumn mAirWaybillPrefixColumn;
		private System.Data.DataColumn mAirWaybillMasterColumn;
		private System.Data.DataColumn mAirWaybillHouseColumn;
		private System.Data.DataColumn mAirWaybillSplitReferenceColumn;
		private System.Data.DataColumn mOriginLocationIDColumn;
		private System.Data.DataColumn mDestinationLocationIDColumn;
		private System.Data.DataColumn mShedIDColumn;
		private System.Data.DataColumn mIsMasterColumn;
		private System.Data.DataColumn mFlightNumberColumn;
		private System.Data.DataColumn mFlightDateColumn;
		private System.Data.DataColumn mPiecesExpectedColumn;
		private System.Data.DataColumn mPiecesReceivedColumn;
		/// <summary>
		/// A separate column from mPiecesReceivedColumn above: the names differ only by the order
		/// of the letters i and e. Each has its own accessor, mapping pair and caption, so editing
		/// one leaves the other unchanged.
		/// </summary>
		private System.Data.DataColumn mPiecesRecievedColumn;
		private System.Data.DataColumn mGrossWeightColumn;
		private System.Data.DataColumn mGoodsDescriptionColumn;
		private System.Data.DataColumn mStatus1SetColumn;
		private System.Data.DataColumn mStatus2SetColumn;
		private System.Data.DataColumn mCcsCreationTimeColumn;
		private System.Data.DataColumn mCustomsSummaryTextColumn;
		private System.Data.DataColumn mCustomsSummaryTimeColumn;
		private System.Data.DataColumn mAgentReferenceColumn;
		private System.Data.DataColumn mStatusTimeColumn;
		private System.Data.DataColumn mIsPreArrivalColumn;
		private System.Data.DataColumn mIsAgentPrearrivalColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mIsDeletedColumn;
		private System.Data.DataColumn mCustomsStatusIDColumn;
		private System.Data.DataColumn mInventoryStatusIDColumn;
		private System.Data.DataColumn mSdcCodeIDColumn;
		private System.Data.DataColumn mCarrierIDColumn;
		private System.Data.DataColumn mFinalisedColumn;
		private System.Data.DataColumn mParentAirWaybillIdColumn;
		private System.Data.DataColumn mReceiptLocationIDColumn;
		private System.Data.DataColumn mAgentCodeColumn;
		private System.Data.DataColumn mAgentNameColumn;
		private System.Data.DataColumn mShedCodeColumn;
		private System.Data.DataColumn mShedLocationColumn;
		private System.Data.DataColumn mOriginPortColumn;
		private System.Data.DataColumn mOriginPortNameColumn;
		private System.Data.DataColumn mDestinationPortColumn;
		private System.Data.DataColumn mDestinationPortNameColumn;
		private System.Data.DataColumn mPortOfArrivalColumn;
		private System.Data.DataColumn mAirCarrierCodeColumn;
		private System.Data.DataColumn mCarrierNameColumn;
		private System.Data.DataColumn mSdcCodeColumn;
		private System.Data.DataColumn mInventoryStatusColumn;
		private System.Data.DataColumn mJobHeaderIDColumn;
		private System.Data.DataColumn mJobReferenceColumn;
		private System.Data.DataColumn mCustomsStatusCodeColumn;
		private System.Data.DataColumn mNumberOfChildrenColumn;
		private System.Data.DataColumn mJobTypeIDColumn;
		private System.Data.DataColumn mCommunityHandlingCodesColumn;
		private System.Data.DataColumn mTemporaryStorageEndDateColumn;
		
		/// <summary>
		/// Creates an empty table; no column is looked up until one of the accessors is first read.
		/// </summary>
		public ListAgentInventoryViewObjectDataTable() : base() {}

		/// <summary>
		/// Deserialization constructor. It only hands the serialized state to the base; this class
		/// assigns none of its cache fields here, so they start null and each accessor repeats its
		/// lookup after the table is rebuilt.
		/// </summary>
		protected ListAgentInventoryViewObjectDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// DataTable calls this whenever it creates a row, so every row of this table is a
		/// ListAgentInventoryViewObject built from the supplied builder; the type must agree with
		/// GetRowType.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return ( new ListAgentInventoryViewObject(pRowBuilder) );
		}

		/// <summary>
		/// Reported to DataTable as the row type; it names the same class that NewRowFromBuilder
		/// constructs, so typed row arrays and created rows match.
		/// </summary>
		protected override Type GetRowType() {
			return ( typeof(ListAgentInventoryViewObject) );
		}
		
		/// <summary>
		/// The name in the DataSource config file.
		/// </summary>
		public override string DataSourceKeyName {
			// A constant with no per-instance state, so every instance of this table reports the
			// same key, and changing it moves all of them at once.
			get { return "default"; }
		}
		
		/// <summary>
		/// Gets the AgentInventoryID column.
		/// </summary>
		public System.Data.DataColumn AgentInventoryIDColumn {
			// Every accessor in this class follows the same pattern: return the cached column if
			// there is one, otherwise look it up by its literal name, store the result and return
			// it.
			get {
				// A non-null cache short-circuits the lookup. The cached reference is never
				// refreshed in this class, so if the column is later removed or replaced in the
				// table, this property still returns the DataColumn it first found.
				if (this.mAgentInventoryIDColumn != null) return this.mAgentInventoryIDColumn;
				// The literal must stay identical to the name used for this column in
				// CreateTableMappingInfo and in InitColumnProperties. If the lookup yields null,
				// nothing is cached and the next read repeats it.
				this.mAgentInventoryIDColumn = this.GetColumn("AgentInventoryID", true);
				return this.mAgentInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the ErtsInventoryID column.
		/// </summary>
		public System.Data.DataColumn ErtsInventoryIDColumn {
			get {
				if (this.mErtsInventoryIDColumn != null) return this.mErtsInventoryIDColumn;
				this.mErtsInventoryIDColumn = this.GetColumn("ErtsInventoryID", true);
				return this.mErtsInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the NominatedAgentID column.
		/// </summary>
		public System.Data.DataColumn NominatedAgentIDColumn {
			get {
				if (this.mNominatedAgentIDColumn != null) return this.mNominatedAgentIDColumn;
				this.mNominatedAgentIDColumn = this.GetColumn("NominatedAgentID", true);
				return this.mNominatedAgentIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirWaybillPrefix column.
		/// </summary>
		public System.Data.DataColumn AirWaybillPrefixColumn {
			get {
				if (this.mAirWaybillPrefixColumn != null) return this.mAirWaybillPrefixColumn;
				this.mAirWaybillPrefixColumn = this.GetColumn("AirWaybillPrefix", true);
				return this.mAirWaybillPrefixColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirWaybillMaster column.
		/// </summary>
		public System.Data.DataColumn AirWaybillMasterColumn {
			get {
				if (this.mAirWaybillMasterColumn != null) return this.mAirWaybillMasterColumn;
				this.mAirWaybillMasterColumn = this.GetColumn("AirWaybillMaster", true);
				return this.mAirWaybillMasterColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirWaybillHouse column.
		/// </summary>
		public System.Data.DataColumn AirWaybillHouseColumn {
			get {
				if (this.mAirWaybillHouseColumn != null) return this.mAirWaybillHouseColumn;
				this.mAirWaybillHouseColumn = this.GetColumn("AirWaybillHouse", true);
				return this.mAirWaybillHouseColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirWaybillSplitReference column.
		/// </summary>
		public System.Data.DataColumn AirWaybillSplitReferenceColumn {
			get {
				if (this.mAirWaybillSplitReferenceColumn != null) return this.mAirWaybillSplitReferenceColumn;
				this.mAirWaybillSplitReferenceColumn = this.GetColumn("AirWaybillSplitReference", true);
				return this.mAirWaybillSplitReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the OriginLocationID column.
		/// </summary>
		public System.Data.DataColumn OriginLocationIDColumn {
			get {
				if (this.mOriginLocationIDColumn != null) return this.mOriginLocationIDColumn;
				this.mOriginLocationIDColumn = this.GetColumn("OriginLocationID", true);
				return this.mOriginLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DestinationLocationID column.
		/// </summary>
		public System.Data.DataColumn DestinationLocationIDColumn {
			get {
				if (this.mDestinationLocationIDColumn != null) return this.mDestinationLocationIDColumn;
				this.mDestinationLocationIDColumn = this.GetColumn("DestinationLocationID", true);
				return this.mDestinationLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the ShedID column.
		/// </summary>
		public System.Data.DataColumn ShedIDColumn {
			get {
				if (this.mShedIDColumn != null) return this.mShedIDColumn;
				this.mShedIDColumn = this.GetColumn("ShedID", true);
				return this.mShedIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsMaster column.
		/// </summary>
		public System.Data.DataColumn IsMasterColumn {
			get {
				if (this.mIsMasterColumn != null) return this.mIsMasterColumn;
				this.mIsMasterColumn = this.GetColumn("IsMaster", true);
				return this.mIsMasterColumn;
			}
		}
		
		/// <summary>
		/// Gets the FlightNumber column.
		/// </summary>
		public System.Data.DataColumn FlightNumberColumn {
			get {
				if (this.mFlightNumberColumn != null) return this.mFlightNumberColumn;
				this.mFlightNumberColumn = this.GetColumn("FlightNumber", true);
				return this.mFlightNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the FlightDate column.
		/// </summary>
		public System.Data.DataColumn FlightDateColumn {
			get {
				if (this.mFlightDateColumn != null) return this.mFlightDateColumn;
				this.mFlightDateColumn = this.GetColumn("FlightDate", true);
				return this.mFlightDateColumn;
			}
		}
		
		/// <summary>
		/// Gets the PiecesExpected column.
		/// </summary>
		public System.Data.DataColumn PiecesExpectedColumn {
			get {
				if (this.mPiecesExpectedColumn != null) return this.mPiecesExpectedColumn;
				this.mPiecesExpectedColumn = this.GetColumn("PiecesExpected", true);
				return this.mPiecesExpectedColumn;
			}
		}
		
		/// <summary>
		/// Gets the PiecesReceived column.
		/// </summary>
		public System.Data.DataColumn PiecesReceivedColumn {
			// Looks up PiecesReceived. PiecesRecievedColumn below looks up a different name, so
			// callers choosing between the two get different columns with possibly different
			// values.
			get {
				if (this.mPiecesReceivedColumn != null) return this.mPiecesReceivedColumn;
				this.mPiecesReceivedColumn = this.GetColumn("PiecesReceived", true);
				return this.mPiecesReceivedColumn;
			}
		}
		
		/// <summary>
		/// Gets the PiecesRecieved column.
		/// </summary>
		public System.Data.DataColumn PiecesRecievedColumn {
			// Looks up the spelling PiecesRecieved; both spellings are mapped from the source, so
			// both columns can be present in the same row.
			get {
				if (this.mPiecesRecievedColumn != null) return this.mPiecesRecievedColumn;
				this.mPiecesRecievedColumn = this.GetColumn("PiecesRecieved", true);
				return this.mPiecesRecievedColumn;
			}
		}
		
		/// <summary>
		/// Gets the GrossWeight column.
		/// </summary>
		public System.Data.DataColumn GrossWeightColumn {
			get {
				if (this.mGrossWeightColumn != null) return this.mGrossWeightColumn;
				this.mGrossWeightColumn = this.GetColumn("GrossWeight", true);
				return this.mGrossWeightColumn;
			}
		}
		
		/// <summary>
		/// Gets the GoodsDescription column.
		/// </summary>
		public System.Data.DataColumn GoodsDescriptionColumn {
			get {
				if (this.mGoodsDescriptionColumn != null) return this.mGoodsDescriptionColumn;
				this.mGoodsDescriptionColumn = this.GetColumn("GoodsDescription", true);
				return this.mGoodsDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the Status1Set column.
		/// </summary>
		public System.Data.DataColumn Status1SetColumn {
			get {
				if (this.mStatus1SetColumn != null) return this.mStatus1SetColumn;
				this.mStatus1SetColumn = this.GetColumn("Status1Set", true);
				return this.mStatus1SetColumn;
			}
		}
		
		/// <summary>
		/// Gets the Status2Set column.
		/// </summary>
		public System.Data.DataColumn Status2SetColumn {
			get {
				if (this.mStatus2SetColumn != null) return this.mStatus2SetColumn;
				this.mStatus2SetColumn = this.GetColumn("Status2Set", true);
				return this.mStatus2SetColumn;
			}
		}
		
		/// <summary>
		/// Gets the CcsCreationTime column.
		/// </summary>
		public System.Data.DataColumn CcsCreationTimeColumn {
			get {
				if (this.mCcsCreationTimeColumn != null) return this.mCcsCreationTimeColumn;
				this.mCcsCreationTimeColumn = this.GetColumn("CcsCreationTime", true);
				return this.mCcsCreationTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets the CustomsSummaryText column.
		/// </summary>
		public System.Data.DataColumn CustomsSummaryTextColumn {
			get {
				if (this.mCustomsSummaryTextColumn != null) return this.mCustomsSummaryTextColumn;
				this.mCustomsSummaryTextColumn = this.GetColumn("CustomsSummaryText", true);
				return this.mCustomsSummaryTextColumn;
			}
		}
		
		/// <summary>
		/// Gets the CustomsSummaryTime column.
		/// </summary>
		public System.Data.DataColumn CustomsSummaryTimeColumn {
			get {
				if (this.mCustomsSummaryTimeColumn != null) return this.mCustomsSummaryTimeColumn;
				this.mCustomsSummaryTimeColumn = this.GetColumn("CustomsSummaryTime", true);
				return this.mCustomsSummaryTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets the AgentReference column.
		/// </summary>
		public System.Data.DataColumn AgentReferenceColumn {
			get {
				if (this.mAgentReferenceColumn != null) return this.mAgentReferenceColumn;
				this.mAgentReferenceColumn = this.GetColumn("AgentReference", true);
				return this.mAgentReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the StatusTime column.
		/// </summary>
		public System.Data.DataColumn StatusTimeColumn {
			get {
				if (this.mStatusTimeColumn != null) return this.mStatusTimeColumn;
				this.mStatusTimeColumn = this.GetColumn("StatusTime", true);
				return this.mStatusTimeColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsPreArrival column.
		/// </summary>
		public System.Data.DataColumn IsPreArrivalColumn {
			get {
				if (this.mIsPreArrivalColumn != null) return this.mIsPreArrivalColumn;
				this.mIsPreArrivalColumn = this.GetColumn("IsPreArrival", true);
				return this.mIsPreArrivalColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsAgentPrearrival column.
		/// </summary>
		public System.Data.DataColumn IsAgentPrearrivalColumn {
			get {
				if (this.mIsAgentPrearrivalColumn != null) return this.mIsAgentPrearrivalColumn;
				this.mIsAgentPrearrivalColumn = this.GetColumn("IsAgentPrearrival", true);
				return this.mIsAgentPrearrivalColumn;
			}
		}
		
		/// <summary>
		/// Gets the CreatedOn column.
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn {
			get {
				if (this.mCreatedOnColumn != null) return this.mCreatedOnColumn;
				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the ModifiedOn column.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null) return this.mModifiedOnColumn;
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsDeleted column.
		/// </summary>
		public System.Data.DataColumn IsDeletedColumn {
			// Read through the same lazy lookup as every other column; no member of this class
			// filters or changes rows by this column's value.
			get {
				if (this.mIsDeletedColumn != null) return this.mIsDeletedColumn;
				this.mIsDeletedColumn = this.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;
			}
		}
		
		/// <summary>
		/// Gets the CustomsStatusID column.
		/// </summary>
		public System.Data.DataColumn CustomsStatusIDColumn {
			get {
				if (this.mCustomsStatusIDColumn != null) return this.mCustomsStatusIDColumn;
				this.mCustomsStatusIDColumn = this.GetColumn("CustomsStatusID", true);
				return this.mCustomsStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the InventoryStatusID column.
		/// </summary>
		public System.Data.DataColumn InventoryStatusIDColumn {
			get {
				if (this.mInventoryStatusIDColumn != null) return this.mInventoryStatusIDColumn;
				this.mInventoryStatusIDColumn = this.GetColumn("InventoryStatusID", true);
				return this.mInventoryStatusIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the SdcCodeID column.
		/// </summary>
		public System.Data.DataColumn SdcCodeIDColumn {
			get {
				if (this.mSdcCodeIDColumn != null) return this.mSdcCodeIDColumn;
				this.mSdcCodeIDColumn = this.GetColumn("SdcCodeID", true);
				return this.mSdcCodeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the CarrierID column.
		/// </summary>
		public System.Data.DataColumn CarrierIDColumn {
			get {
				if (this.mCarrierIDColumn != null) return this.mCarrierIDColumn;
				this.mCarrierIDColumn = this.GetColumn("CarrierID", true);
				return this.mCarrierIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the Finalised column.
		/// </summary>
		public System.Data.DataColumn FinalisedColumn {
			get {
				if (this.mFinalisedColumn != null) return this.mFinalisedColumn;
				this.mFinalisedColumn = this.GetColumn("Finalised", true);
				return this.mFinalisedColumn;
			}
		}
		
		/// <summary>
		/// Gets the ParentAirWaybillId column.
		/// </summary>
		public System.Data.DataColumn ParentAirWaybillIdColumn {
			// The name ends in Id, not ID as most of the other identifiers do. The mapping pair
			// and the caption use the same casing, so a rename has to change all three places
			// together.
			get {
				if (this.mParentAirWaybillIdColumn != null) return this.mParentAirWaybillIdColumn;
				this.mParentAirWaybillIdColumn = this.GetColumn("ParentAirWaybillId", true);
				return this.mParentAirWaybillIdColumn;
			}
		}
		
		/// <summary>
		/// Gets the ReceiptLocationID column.
		/// </summary>
		public System.Data.DataColumn ReceiptLocationIDColumn {
			get {
				if (this.mReceiptLocationIDColumn != null) return this.mReceiptLocationIDColumn;
				this.mReceiptLocationIDColumn = this.GetColumn("ReceiptLocationID", true);
				return this.mReceiptLocationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the AgentCode column.
		/// </summary>
		public System.Data.DataColumn AgentCodeColumn {
			get {
				if (this.mAgentCodeColumn != null) return this.mAgentCodeColumn;
				this.mAgentCodeColumn = this.GetColumn("AgentCode", true);
				return this.mAgentCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the AgentName column.
		/// </summary>
		public System.Data.DataColumn AgentNameColumn {
			get {
				if (this.mAgentNameColumn != null) return this.mAgentNameColumn;
				this.mAgentNameColumn = this.GetColumn("AgentName", true);
				return this.mAgentNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the ShedCode column.
		/// </summary>
		public System.Data.DataColumn ShedCodeColumn {
			get {
				if (this.mShedCodeColumn != null) return this.mShedCodeColumn;
				this.mShedCodeColumn = this.GetColumn("ShedCode", true);
				return this.mShedCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the ShedLocation column.
		/// </summary>
		public System.Data.DataColumn ShedLocationColumn {
			get {
				if (this.mShedLocationColumn != null) return this.mShedLocationColumn;
				this.mShedLocationColumn = this.GetColumn("ShedLocation", true);
				return this.mShedLocationColumn;
			}
		}
		
		/// <summary>
		/// Gets the OriginPort column.
		/// </summary>
		public System.Data.DataColumn OriginPortColumn {
			get {
				if (this.mOriginPortColumn != null) return this.mOriginPortColumn;
				this.mOriginPortColumn = this.GetColumn("OriginPort", true);
				return this.mOriginPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the OriginPortName column.
		/// </summary>
		public System.Data.DataColumn OriginPortNameColumn {
			get {
				if (this.mOriginPortNameColumn != null) return this.mOriginPortNameColumn;
				this.mOriginPortNameColumn = this.GetColumn("OriginPortName", true);
				return this.mOriginPortNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the DestinationPort column.
		/// </summary>
		public System.Data.DataColumn DestinationPortColumn {
			get {
				if (this.mDestinationPortColumn != null) return this.mDestinationPortColumn;
				this.mDestinationPortColumn = this.GetColumn("DestinationPort", true);
				return this.mDestinationPortColumn;
			}
		}
		
		/// <summary>
		/// Gets the DestinationPortName column.
		/// </summary>
		public System.Data.DataColumn DestinationPortNameColumn {
			get {
				if (this.mDestinationPortNameColumn != null) return this.mDestinationPortNameColumn;
				this.mDestinationPortNameColumn = this.GetColumn("DestinationPortName", true);
				return this.mDestinationPortNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the PortOfArrival column.
		/// </summary>
		public System.Data.DataColumn PortOfArrivalColumn {
			get {
				if (this.mPortOfArrivalColumn != null) return this.mPortOfArrivalColumn;
				this.mPortOfArrivalColumn = this.GetColumn("PortOfArrival", true);
				return this.mPortOfArrivalColumn;
			}
		}
		
		/// <summary>
		/// Gets the AirCarrierCode column.
		/// </summary>
		public System.Data.DataColumn AirCarrierCodeColumn {
			get {
				if (this.mAirCarrierCodeColumn != null) return this.mAirCarrierCodeColumn;
				this.mAirCarrierCodeColumn = this.GetColumn("AirCarrierCode", true);
				return this.mAirCarrierCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the CarrierName column.
		/// </summary>
		public System.Data.DataColumn CarrierNameColumn {
			get {
				if (this.mCarrierNameColumn != null) return this.mCarrierNameColumn;
				this.mCarrierNameColumn = this.GetColumn("CarrierName", true);
				return this.mCarrierNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the SdcCode column.
		/// </summary>
		public System.Data.DataColumn SdcCodeColumn {
			get {
				if (this.mSdcCodeColumn != null) return this.mSdcCodeColumn;
				this.mSdcCodeColumn = this.GetColumn("SdcCode", true);
				return this.mSdcCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the InventoryStatus column.
		/// </summary>
		public System.Data.DataColumn InventoryStatusColumn {
			get {
				if (this.mInventoryStatusColumn != null) return this.mInventoryStatusColumn;
				this.mInventoryStatusColumn = this.GetColumn("InventoryStatus", true);
				return this.mInventoryStatusColumn;
			}
		}
		
		/// <summary>
		/// Gets the JobHeaderID column.
		/// </summary>
		public System.Data.DataColumn JobHeaderIDColumn {
			get {
				if (this.mJobHeaderIDColumn != null) return this.mJobHeaderIDColumn;
				this.mJobHeaderIDColumn = this.GetColumn("JobHeaderID", true);
				return this.mJobHeaderIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the JobReference column.
		/// </summary>
		public System.Data.DataColumn JobReferenceColumn {
			get {
				if (this.mJobReferenceColumn != null) return this.mJobReferenceColumn;
				this.mJobReferenceColumn = this.GetColumn("JobReference", true);
				return this.mJobReferenceColumn;
			}
		}
		
		/// <summary>
		/// Gets the CustomsStatusCode column.
		/// </summary>
		public System.Data.DataColumn CustomsStatusCodeColumn {
			get {
				if (this.mCustomsStatusCodeColumn != null) return this.mCustomsStatusCodeColumn;
				this.mCustomsStatusCodeColumn = this.GetColumn("CustomsStatusCode", true);
				return this.mCustomsStatusCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the NumberOfChildren column.
		/// </summary>
		public System.Data.DataColumn NumberOfChildrenColumn {
			get {
				if (this.mNumberOfChildrenColumn != null) return this.mNumberOfChildrenColumn;
				this.mNumberOfChildrenColumn = this.GetColumn("NumberOfChildren", true);
				return this.mNumberOfChildrenColumn;
			}
		}
		
		/// <summary>
		/// Gets the JobTypeID column.
		/// </summary>
		public System.Data.DataColumn JobTypeIDColumn {
			get {
				if (this.mJobTypeIDColumn != null) return this.mJobTypeIDColumn;
				this.mJobTypeIDColumn = this.GetColumn("JobTypeID", true);
				return this.mJobTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the CommunityHandlingCodes column.
		/// </summary>
		public System.Data.DataColumn CommunityHandlingCodesColumn {
			get {
				if (this.mCommunityHandlingCodesColumn != null) return this.mCommunityHandlingCodesColumn;
				this.mCommunityHandlingCodesColumn = this.GetColumn("CommunityHandlingCodes", true);
				return this.mCommunityHandlingCodesColumn;
			}
		}
		
		/// <summary>
		/// Gets the TemporaryStorageEndDate column.
		/// </summary>
		public System.Data.DataColumn TemporaryStorageEndDateColumn {
			// Last accessor. A new column needs a cache field, an accessor like this one, a
			// mapping pair and a caption line, each using the same name string.
			get {
				if (this.mTemporaryStorageEndDateColumn != null) return this.mTemporaryStorageEndDateColumn;
				this.mTemporaryStorageEndDateColumn = this.GetColumn("TemporaryStorageEndDate", true);
				return this.mTemporaryStorageEndDateColumn;
			}
		}
		
		/// <summary>
		/// Builds a fresh mapping description on each call. The owner and table are set in the
		/// initializer, then the concurrency column name and the source column list, and finally
		/// the column mapping list is rebuilt from scratch.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var rowMapInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Ccsuk", 
				SourceTableName = "ListAgentInventoryView",
			};
			rowMapInfo.ConcurrencyColumnName = "";
			// Set to * rather than to a list of names; the explicit name pairs added below are the
			// only place in this method that ties individual source columns to table columns.
			rowMapInfo.SourceColumnNames = "*";
			var columnMaps = rowMapInfo.TableMapping.ColumnMappings;
			// Clearing first means the mapping holds exactly the pairs added below, whatever
			// entries it may have had when the mapping info was constructed.
			columnMaps.Clear();
			// In every pair both names are the same string, so a table column is named exactly as
			// its source column. A column renamed at the source needs its pair changed here as
			// well as its accessor literal and caption.
			columnMaps.Add("AgentInventoryID", "AgentInventoryID");
			columnMaps.Add("ErtsInventoryID", "ErtsInventoryID");
			columnMaps.Add("NominatedAgentID", "NominatedAgentID");
			columnMaps.Add("AirWaybillPrefix", "AirWaybillPrefix");
			columnMaps.Add("AirWaybillMaster", "AirWaybillMaster");
			columnMaps.Add("AirWaybillHouse", "AirWaybillHouse");
			columnMaps.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
			columnMaps.Add("OriginLocationID", "OriginLocationID");
			columnMaps.Add("DestinationLocationID", "DestinationLocationID");
			columnMaps.Add("ShedID", "ShedID");
			columnMaps.Add("IsMaster", "IsMaster");
			columnMaps.Add("FlightNumber", "FlightNumber");
			columnMaps.Add("FlightDate", "FlightDate");
			columnMaps.Add("PiecesExpected", "PiecesExpected");
			// PiecesReceived and PiecesRecieved are added as two separate pairs, so each spelling
			// is carried across from the source on its own.
			columnMaps.Add("PiecesReceived", "PiecesReceived");
			columnMaps.Add("PiecesRecieved", "PiecesRecieved");
			columnMaps.Add("GrossWeight", "GrossWeight");
			columnMaps.Add("GoodsDescription", "GoodsDescription");
			columnMaps.Add("Status1Set", "Status1Set");
			columnMaps.Add("Status2Set", "Status2Set");
			columnMaps.Add("CcsCreationTime", "CcsCreationTime");
			columnMaps.Add("CustomsSummaryText", "CustomsSummaryText");
			columnMaps.Add("CustomsSummaryTime", "CustomsSummaryTime");
			columnMaps.Add("AgentReference", "AgentReference");
			columnMaps.Add("StatusTime", "StatusTime");
			columnMaps.Add("IsPreArrival", "IsPreArrival");
			columnMaps.Add("IsAgentPrearrival", "IsAgentPrearrival");
			columnMaps.Add("CreatedOn", "CreatedOn");
			columnMaps.Add("ModifiedOn", "ModifiedOn");
			columnMaps.Add("IsDeleted", "IsDeleted");
			columnMaps.Add("CustomsStatusID", "CustomsStatusID");
			columnMaps.Add("InventoryStatusID", "InventoryStatusID");
			columnMaps.Add("SdcCodeID", "SdcCodeID");
			columnMaps.Add("CarrierID", "CarrierID");
			columnMaps.Add("Finalised", "Finalised");
			columnMaps.Add("ParentAirWaybillId", "ParentAirWaybillId");
			columnMaps.Add("ReceiptLocationID", "ReceiptLocationID");
			columnMaps.Add("AgentCode", "AgentCode");
			columnMaps.Add("AgentName", "AgentName");
			columnMaps.Add("ShedCode", "ShedCode");
			columnMaps.Add("ShedLocation", "ShedLocation");
			columnMaps.Add("OriginPort", "OriginPort");
			columnMaps.Add("OriginPortName", "OriginPortName");
			columnMaps.Add("DestinationPort", "DestinationPort");
			columnMaps.Add("DestinationPortName", "DestinationPortName");
			columnMaps.Add("PortOfArrival", "PortOfArrival");
			columnMaps.Add("AirCarrierCode", "AirCarrierCode");
			columnMaps.Add("CarrierName", "CarrierName");
			columnMaps.Add("SdcCode", "SdcCode");
			columnMaps.Add("InventoryStatus", "InventoryStatus");
			columnMaps.Add("JobHeaderID", "JobHeaderID");
			columnMaps.Add("JobReference", "JobReference");
			columnMaps.Add("CustomsStatusCode", "CustomsStatusCode");
			columnMaps.Add("NumberOfChildren", "NumberOfChildren");
			columnMaps.Add("JobTypeID", "JobTypeID");
			columnMaps.Add("CommunityHandlingCodes", "CommunityHandlingCodes");
			// Last pair. The Add calls follow the same order as the fields and accessors above,
			// which keeps the three lists easy to compare line by line.
			columnMaps.Add("TemporaryStorageEndDate", "TemporaryStorageEndDate");
			// The completed mapping info goes back to the caller; this method keeps no reference
			// to it, so each call produces a new instance.
			return rowMapInfo;
		}
		
		/// <summary>
		/// Only delegates to the base update and adds no view-specific step; anything specific to
		/// this view would belong after the base call so that it sees the base result.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Runs the base setup and then assigns one caption per column. Reading each property here
		/// forces its lookup, so after this method every accessor has performed its lookup at least
		/// once.
		/// </summary>
		public override void InitColumnProperties() {
			// Called before the captions are set, so if the base assigns captions of its own, the
			// assignments below take precedence.
			base.InitColumnProperties();
			// Each caption equals the column's own name. If an accessor's lookup gave null,
			// because the column is missing from the table, setting Caption on it throws
			// NullReferenceException and the captions after it are not set.
			this.AgentInventoryIDColumn.Caption = "AgentInventoryID";
			this.ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
			this.NominatedAgentIDColumn.Caption = "NominatedAgentID";
			this.AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
			this.AirWaybillMasterColumn.Caption = "AirWaybillMaster";
			this.AirWaybillHouseColumn.Caption = "AirWaybillHouse";
			this.AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
			this.OriginLocationIDColumn.Caption = "OriginLocationID";
			this.DestinationLocationIDColumn.Caption = "DestinationLocationID";
			this.ShedIDColumn.Caption = "ShedID";
			this.IsMasterColumn.Caption = "IsMaster";
			this.FlightNumberColumn.Caption = "FlightNumber";
			this.FlightDateColumn.Caption = "FlightDate";
			this.PiecesExpectedColumn.Caption = "PiecesExpected";
			this.PiecesReceivedColumn.Caption = "PiecesReceived";
			// Distinct from the PiecesReceived caption just above only by spelling, so in any
			// display using captions, that spelling is the only thing that tells the two columns
			// apart.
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
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.IsDeletedColumn.Caption = "IsDeleted";
			this.CustomsStatusIDColumn.Caption = "CustomsStatusID";
			this.InventoryStatusIDColumn.Caption = "InventoryStatusID";
			this.SdcCodeIDColumn.Caption = "SdcCodeID";
			this.CarrierIDColumn.Caption = "CarrierID";
			this.FinalisedColumn.Caption = "Finalised";
			// The caption keeps the Id casing used by the accessor and the mapping pair for
			// ParentAirWaybillId.
			this.ParentAirWaybillIdColumn.Caption = "ParentAirWaybillId";
			this.ReceiptLocationIDColumn.Caption = "ReceiptLocationID";
			this.AgentCodeColumn.Caption = "AgentCode";
			this.AgentNameColumn.Caption = "AgentName";
			this.ShedCodeColumn.Caption = "ShedCode";
			this.ShedLocationColumn.Caption = "ShedLocation";
			this.OriginPortColumn.Caption = "OriginPort";
			this.OriginPortNameColumn.Caption = "OriginPortName";
			this.DestinationPortColumn.Caption = "DestinationPort";
			this.DestinationPortNameColumn.Caption = "DestinationPortName";
			this.PortOfArrivalColumn.Caption = "PortOfArrival";
			this.AirCarrierCodeColumn.Caption = "AirCarrierCode";
			this.CarrierNameColumn.Caption = "CarrierName";
			this.SdcCodeColumn.Caption = "SdcCode";
			this.InventoryStatusColumn.Caption = "InventoryStatus";
			this.JobHeaderIDColumn.Caption = "JobHeaderID";
			this.JobReferenceColumn.Caption = "JobReference";
			this.CustomsStatusCodeColumn.Caption = "CustomsStatusCode";
			this.NumberOfChildrenColumn.Caption = "NumberOfChildren";
			this.JobTypeIDColumn.Caption = "JobTypeID";
			this.CommunityHandlingCodesColumn.Caption = "CommunityHandlingCodes";
			// Last caption. A column added to this class without a line here keeps whatever
			// caption it already had; DataColumn falls back to its column name when no caption has
			// been set.
			this.TemporaryStorageEndDateColumn.Caption = "TemporaryStorageEndDate";
		}
	}
}
