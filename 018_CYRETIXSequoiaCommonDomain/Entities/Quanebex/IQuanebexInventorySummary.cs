/*
 * A flattened view of one inventory record: air waybill identifiers, piece counts, weight, flight,
 * goods and customs details, status markers and audit fields. Related records appear both as Guid
 * ids and as their codes and names side by side.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexInventorySummary : ISequoiaEntity
    {
        Guid ErtsInventoryId { get; set; }
        string AirWaybillPrefix { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string AirWaybillSplitReference { get; set; }
        /// <summary>
        /// Expected pieces may be absent, while the received and delivered counts are plain ints
        /// that default to zero.
        /// </summary>
        int? PiecesExpected { get; set; }
        int PiecesReceived { get; set; }
        decimal? GrossWeight { get; set; }
        int PiecesDelivered { get; set; }
        string FlightNumber { get; set; }
        DateTime? FlightDate { get; set; }
        /// <summary>
        /// Related records appear as nullable Guid ids here and as code and name strings further
        /// down, for example CarrierId with CarrierCode and CarrierName.
        /// </summary>
        Guid? CarrierId { get; set; }
        string GoodsDescription { get; set; }
        Guid? SdcCodeId { get; set; }
        string PackagesAndMarks { get; set; }
        Guid? CustomsStatusId { get; set; }
        Guid? ErtsInventoryStatusId { get; set; }
        string ErtsInventoryStatus { get; set; }
        Guid? OriginLocationId { get; set; }
        string ConsolReference { get; set; }
        string CustomsSummaryText { get; set; }
        DateTime? CustomsSummaryTime { get; set; }
        Guid ConsignmentCategoryId { get; set; }
        /// <summary>
        /// Status1Set is a nullable time but Status2Set is a nullable bool, so the two are tested
        /// differently.
        /// </summary>
        DateTime? Status1Set { get; set; }
        bool? Status2Set { get; set; }
        DateTime? NominatedAgentSet { get; set; }
        bool IsPreArrival { get; set; }
        DateTime? Finalised { get; set; }
        /// <summary>
        /// IsRecordDeleted and IsDeleted are separate flags, and nothing here ties them together.
        /// </summary>
        bool IsRecordDeleted { get; set; }
        bool IsDeleted { get; set; }
        DateTime? ModifiedOn { get; set; }
        DateTime CreatedOn { get; set; }
        string AgentReference { get; set; }
        Guid? DestinationLocationId { get; set; }
        Guid? NominatedAgentId { get; set; }
        Guid? DestinationUnLocationId { get; set; }
        Guid? OriginUnLocationId { get; set; }
        Guid? ConsignmentStateId { get; set; }
        string Location { get; set; }
        string ConsignmentCategoryDescription { get; set; }
        Guid BadgeId { get; set; }
        string ShedCode { get; set; }
        string ShedLocation { get; set; }
        string CarrierCode { get; set; }
        string CarrierName { get; set; }
        string SdcCode { get; set; }
        Guid? AgentId { get; set; }
        string AgentCode { get; set; }
        string AgentName { get; set; }
        string CustomsStatusCode { get; set; }
        string CustomsStatusDescription { get; set; }
        string OriginPortCode { get; set; }
        string OriginName { get; set; }
        string DestinationPortCode { get; set; }
        string DestinationName { get; set; }
        string CreatedBy { get; set; }
        string MovementReferenceNumber { get; set; }
        string ExternalReference { get; set; }
    }
}
