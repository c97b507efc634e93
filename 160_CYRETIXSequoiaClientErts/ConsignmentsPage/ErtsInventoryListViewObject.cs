/*
 * Holds one row of the consignment list as flat settable properties, read by the grid, the summary
 * and the data converters. Several members share storage instead of keeping their own. PrimaryKey,
 * Id and ErtsInventoryId all read ErtsInventoryID, and each ...Id convenience property reads and
 * writes its ...ID counterpart. So setting ErtsInventoryId, Id or ErtsInventoryID changes the
 * value every one of these returns. The command handler uses PrimaryKey to reload the full entity
 * when a row is double-clicked.
 */
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentsPage
{
	public class ErtsInventoryListViewObject : IErtsInventoryListItem
	{
        #region Public Properties

        /// <summary>
        /// Read-only view of ErtsInventoryID. The command handler builds its PrimaryKey lookup from
        /// this value.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return ErtsInventoryID;
            }
        }
        /// <summary>
        /// This is the one stored identity. It defaults to Guid.Empty until set, and Id and
        /// ErtsInventoryId write through to it.
        /// </summary>
        public Guid ErtsInventoryID { get; set; }
        public Guid BadgeID { get; set; }
		public string ShedCode { get; set; }
		public string ShedLocation { get; set; }
		public string AirWaybillPrefix { get; set; }
		public string AirWaybillMaster { get; set; }
		public string AirWaybillHouse { get; set; }
		public string AirWaybillSplitReference { get; set; }
		public int? PiecesExpected { get; set; }
		/// <summary>
		/// These counts are non-nullable and read 0 when never set, while PiecesExpected can be
		/// null.
		/// </summary>
		public int PiecesReceived { get; set; }
		public decimal? GrossWeight { get; set; }
		public int PiecesDelivered { get; set; }
		public string FlightNumber { get; set; }
		public DateTime? FlightDate { get; set; }
		public Guid? CarrierID { get; set; }
		public string CarrierCode { get; set; }
		public string CarrierName { get; set; }
		public string GoodsDescription { get; set; }
		public Guid? SdcCodeID { get; set; }
		public string SdcCode { get; set; }
		public Guid? AgentID { get; set; }
		public string AgentCode { get; set; }
		public string AgentName { get; set; }
		public string PackagesAndMarks { get; set; }
		public Guid? CustomsStatusID { get; set; }
		public string CustomsStatusCode { get; set; }
		public string CustomsStatusDescription { get; set; }
		public Guid? ErtsInventoryStatusID { get; set; }
		public string ErtsInventoryStatus { get; set; }
		public Guid? OriginLocationID { get; set; }
		public string OriginPortCode { get; set; }
		public string OriginName { get; set; }
		public Guid? DestinationLocationID { get; set; }
		public string DestinationPortCode { get; set; }
		public string DestinationName { get; set; }
		public string CreatedBy { get; set; }
		public string MovementReferenceNumber { get; set; }
		public string ExternalReference { get; set; }
		public string ConsolReference { get; set; }
		public string CustomsSummaryText { get; set; }
        public DateTime? CustomsSummaryTime { get; set; }
		public Guid? ConsignmentCategoryID { get; set; }
		public string ConsignmentCategoryDescription { get; set; }
		public DateTime? Status1Set { get; set; }
		public bool? Status2Set { get; set; }
		public DateTime? NominatedAgentSet { get; set; }
		public DateTime? Finalised { get; set; }
		public bool IsPreArrival { get; set; }
		/// <summary>
		/// IsDeleted and IsRecordDeleted are independent flags; setting one does not change the
		/// other.
		/// </summary>
		public bool IsDeleted { get; set; }
        public bool IsRecordDeleted { get; set; }
        public DateTime? ModifiedOn {get;set;}
		public DateTime CreatedOn { get; set; }
		#endregion

        #region ISequoiaSearchResult
        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        public ErtsInventoryListViewObject Self
        {
            get
            {
                return this;
            }
        }
        #endregion
        #region IErtsInventorySummary Members
        public string Location { get; set; }
        public string AgentReference { get; set; }
        public Guid? NominatedAgentID { get; set; }
        public Guid? DestinationUnLocationID { get; set; }
        public Guid? OriginUnLocationID { get; set; }
        public Guid? ConsignmentStateID { get; set; }
        public int? NumberOfChildren { get; set; }
        public string CommunityHandlingCodes { get; set; }
        public DateTime? TemporaryStorageEndDate { get; set; }

        #region Read Only 
        /// <summary>
        /// Builds "code [name]". For example, code "AG1" and name "Acme" give "AG1 [Acme]". If both
        /// are null, string.Format renders them as empty, giving " []".
        /// </summary>
        public string FormattedAgentName
        {
            get { return string.Format("{0} [{1}]", AgentCode, AgentName); }
        } 
        #endregion
        #region Convenience Methods
        /// <summary>
        /// Each property in this region forwards to the matching ...ID property and has no storage
        /// of its own.
        /// </summary>
        public Guid BadgeId
        {
            get { return this.BadgeID; }
            set { this.BadgeID = value; }
        }
        public Guid ErtsInventoryId
        {
            get { return this.ErtsInventoryID; }
            set { this.ErtsInventoryID = value; }
        }
        public Guid? CarrierId
        {
            get { return this.CarrierID; }
            set { this.CarrierID = value; }
        }
        public Guid? SdcCodeId
        {
            get { return this.SdcCodeID; }
            set { this.SdcCodeID = value; }
        }
        public Guid? AgentId
        {
            get { return this.AgentID; }
            set { this.AgentID = value; }
        }
        public Guid? CustomsStatusId
        {
            get { return this.CustomsStatusID; }
            set { this.CustomsStatusID = value; }
        }
        public Guid? ErtsInventoryStatusId
        {
            get { return this.ErtsInventoryStatusID; }
            set { this.ErtsInventoryStatusID = value; }
        }
        public Guid? OriginLocationId
        {
            get { return this.OriginLocationID; }
            set { this.OriginLocationID = value; }
        }
        /// <summary>
        /// A null ConsignmentCategoryID reads as Guid.Empty. Writing that value back through this
        /// setter stores Guid.Empty rather than null, so a round trip turns null into Guid.Empty.
        /// </summary>
        public Guid ConsignmentCategoryId
        {
            get { return this.ConsignmentCategoryID ?? Guid.Empty; }
            set { this.ConsignmentCategoryID = value; }
        }
        public Guid? ConsignmentStateId
        {
            get { return this.ConsignmentStateID; }
            set { this.ConsignmentStateID = value; }
        }
        public Guid? DestinationLocationId
        {
            get { return this.DestinationLocationID; }
            set { this.DestinationLocationID = value; }
        }
        public Guid? NominatedAgentId
        {
            get { return this.NominatedAgentID; }
            set { this.NominatedAgentID = value; }
        }
        public Guid? DestinationUnLocationId
        {
            get { return this.DestinationUnLocationID; }
            set { this.DestinationUnLocationID = value; }
        }
        public Guid? OriginUnLocationId
        {
            get { return this.OriginUnLocationID;}
            set { this.OriginUnLocationID = value;}
        }    
        #endregion
        /// <summary>
        /// Id is a third alias for ErtsInventoryID.
        /// </summary>
        public Guid Id
        {
            get
            {
                return ErtsInventoryID;
            }
            set
            {
                ErtsInventoryID = value;
            }
        }
        /// <summary>
        /// Plain stored reference. Nothing in this class sets or reads it.
        /// </summary>
        public ISequoiaEntity Parent {get;set;}
		#endregion
	}
}
