/*
 * Declares one ERTS inventory row over IRecordIdentifier, shaped much like the agent inventory
 * row. It holds air waybill parts, piece counts, weight, flight and carrier, agent, customs and
 * inventory statuses, origin and destination, and deletion and audit fields. Most coded values
 * come as a nullable Guid key beside a code and a name or description.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's ErtsInventory list, as the list service returns it.
    /// </summary>
    public interface IErtsInventoryListItem : IRecordIdentifier
    {
        Guid ErtsInventoryID { get; set; }

        /// <summary>
        /// BadgeID is a plain Guid here, while the goods-on-hand row's BadgeID is nullable, so
        /// copying from that row needs a value chosen for null.
        /// </summary>
        Guid BadgeID { get; set; }

        string ShedCode { get; set; }

        string ShedLocation { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string AirWaybillHouse { get; set; }

        string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// PiecesExpected may be null, but PiecesReceived and PiecesDelivered are plain ints. For
        /// example, an unset row reads 0 received and 0 delivered against a null expectation.
        /// </summary>
        int? PiecesExpected { get; set; }

        int PiecesReceived { get; set; }

        decimal? GrossWeight { get; set; }

        int PiecesDelivered { get; set; }

        string FlightNumber { get; set; }

        DateTime? FlightDate { get; set; }

        Guid? CarrierID { get; set; }

        string CarrierCode { get; set; }

        string CarrierName { get; set; }

        string GoodsDescription { get; set; }

        Guid? SdcCodeID { get; set; }

        string SdcCode { get; set; }

        Guid? AgentID { get; set; }

        string AgentCode { get; set; }

        string AgentName { get; set; }

        string PackagesAndMarks { get; set; }

        Guid? CustomsStatusID { get; set; }

        string CustomsStatusCode { get; set; }

        string CustomsStatusDescription { get; set; }

        Guid? ErtsInventoryStatusID { get; set; }

        string ErtsInventoryStatus { get; set; }

        /// <summary>
        /// OriginLocationID and DestinationLocationID sit alongside OriginUnLocationID and
        /// DestinationUnLocationID further down. They are independent properties, and nothing in
        /// the interface keeps them equal.
        /// </summary>
        Guid? OriginLocationID { get; set; }

        string OriginPortCode { get; set; }

        string OriginName { get; set; }

        Guid? DestinationLocationID { get; set; }

        string DestinationPortCode { get; set; }

        string DestinationName { get; set; }

        string CustomsSummaryText { get; set; }

        DateTime? CustomsSummaryTime { get; set; }

        Guid? ConsignmentCategoryID { get; set; }

        string ConsignmentCategoryDescription { get; set; }

        DateTime? Status1Set { get; set; }

        bool? Status2Set { get; set; }

        DateTime? NominatedAgentSet { get; set; }

        DateTime? Finalised { get; set; }

        bool IsPreArrival { get; set; }

        bool IsDeleted { get; set; }

        bool IsRecordDeleted { get; set; }

        DateTime? ModifiedOn { get; set; }

        DateTime CreatedOn { get; set; }

        string Location { get; set; }

        string AgentReference { get; set; }

        Guid? NominatedAgentID { get; set; }

        Guid? DestinationUnLocationID { get; set; }

        Guid? OriginUnLocationID { get; set; }

        Guid? ConsignmentStateID { get; set; }

        int? NumberOfChildren { get; set; }

        string CommunityHandlingCodes { get; set; }

        DateTime? TemporaryStorageEndDate { get; set; }

        string ExternalReference { get; set; }
    }
}
