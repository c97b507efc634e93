/*
 * Carries one row of ERTS inventory data as a flat set of public get/set properties for the
 * IErtsInventoryListItem contract, with no logic beyond PrimaryKey. Related lookups such as
 * carrier, agent, status and locations are each held as a nullable ID beside separate code and
 * name strings, and nothing here keeps those values in step.
 */
namespace CYRETIX.Sequoia.Client.Data.Spot.Domain
{
    using System;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    public class ErtsInventoryListItem : IErtsInventoryListItem
    {
        /// <summary>
        /// Read-only with no storage of its own: each read returns whatever ErtsInventoryID holds
        /// at that moment, so the two can never differ.
        /// </summary>
        public Guid PrimaryKey
        {
            get
            {
                return this.ErtsInventoryID;
            }
        }

        public Guid ErtsInventoryID { get; set; }

        public Guid BadgeID { get; set; }

        public string ShedCode { get; set; }

        public string ShedLocation { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Nullable, unlike PiecesReceived and PiecesDelivered, so an unknown expected count stays
        /// apart from zero; no check links the three, e.g. PiecesExpected 5 with PiecesReceived 7
        /// is accepted.
        /// </summary>
        public int? PiecesExpected { get; set; }

        public int PiecesReceived { get; set; }

        public decimal? GrossWeight { get; set; }

        public int PiecesDelivered { get; set; }

        public string FlightNumber { get; set; }

        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// CarrierID, CarrierCode and CarrierName are independent setters; changing CarrierID
        /// leaves the code and name as they were, so a caller that changes one must set the others
        /// itself.
        /// </summary>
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

        public string CustomsSummaryText { get; set; }

        public DateTime? CustomsSummaryTime { get; set; }

        public Guid? ConsignmentCategoryID { get; set; }

        public string ConsignmentCategoryDescription { get; set; }

        /// <summary>
        /// Status1Set is a nullable timestamp while Status2Set is a nullable bool, so the two
        /// cannot be compared or swapped directly.
        /// </summary>
        public DateTime? Status1Set { get; set; }

        public bool? Status2Set { get; set; }

        public DateTime? NominatedAgentSet { get; set; }

        public DateTime? Finalised { get; set; }

        public bool IsPreArrival { get; set; }

        /// <summary>
        /// IsDeleted and IsRecordDeleted are separate flags with no code linking them; either may
        /// be true while the other is false.
        /// </summary>
        public bool IsDeleted { get; set; }

        public bool IsRecordDeleted { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Location { get; set; }

        public string AgentReference { get; set; }

        public Guid? NominatedAgentID { get; set; }

        public Guid? DestinationUnLocationID { get; set; }

        public Guid? OriginUnLocationID { get; set; }

        public Guid? ConsignmentStateID { get; set; }

        public int? NumberOfChildren { get; set; }

        public string CommunityHandlingCodes { get; set; }

        public DateTime? TemporaryStorageEndDate { get; set; }

        public string ExternalReference { get; set; }
    }
}
