/*
 * Declares one agent inventory row as a flat set of read-write properties over IRecordIdentifier.
 * The row carries air waybill parts, route, shed, carrier, flight, piece counts, weight and
 * customs and inventory status. Each coded value comes as a Guid key beside its code and name
 * text, so the row holds both the key and what is shown for it.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's AgentInventory list, as the list service returns it.
    /// </summary>
    public interface IAgentInventoryListItem : IRecordIdentifier
    {
        Guid AgentInventoryID { get; set; }

        /// <summary>
        /// Nullable, so a row without a parent holds null rather than Guid.Empty. AgentInventoryID
        /// and NominatedAgentID are plain Guid and read Guid.Empty when unset.
        /// </summary>
        Guid? ParentAirWaybillId { get; set; }

        Guid NominatedAgentID { get; set; }

        string AgentCode { get; set; }

        string AgentName { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string AirWaybillHouse { get; set; }

        string AirWaybillSplitReference { get; set; }

        Guid? OriginLocationID { get; set; }

        string OriginPort { get; set; }

        string OriginPortName { get; set; }

        Guid? DestinationLocationID { get; set; }

        string DestinationPort { get; set; }

        string DestinationPortName { get; set; }

        Guid? ShedID { get; set; }

        string ShedCode { get; set; }

        string ShedLocation { get; set; }

        Guid? CarrierID { get; set; }

        string AirCarrierCode { get; set; }

        string CarrierName { get; set; }

        string FlightNumber { get; set; }

        DateTime? FlightDate { get; set; }

        /// <summary>
        /// PiecesExpected is nullable while PiecesReceived is a plain int, so an unknown
        /// expectation reads null but an unset received count reads 0.
        /// </summary>
        int? PiecesExpected { get; set; }

        int PiecesReceived { get; set; }

        int PiecesRecieved { get; set; }

        decimal? GrossWeight { get; set; }

        string GoodsDescription { get; set; }

        Guid? SdcCodeID { get; set; }

        string SdcCode { get; set; }

        /// <summary>
        /// Status1Set holds a time while Status2Set holds only a yes/no value, so the two cannot be
        /// compared or shown the same way.
        /// </summary>
        DateTime? Status1Set { get; set; }

        bool? Status2Set { get; set; }

        DateTime? CcsCreationTime { get; set; }

        string InventoryStatus { get; set; }

        string CustomsStatusCode { get; set; }

        string CustomsSummaryText { get; set; }

        DateTime? CustomsSummaryTime { get; set; }

        string AgentReference { get; set; }

        DateTime? StatusTime { get; set; }

        bool? IsPreArrival { get; set; }

        bool IsAgentPrearrival { get; set; }

        DateTime CreatedOn { get; set; }

        DateTime? ModifiedOn { get; set; }

        bool IsDeleted { get; set; }

        Guid? CustomsStatusID { get; set; }

        Guid? InventoryStatusID { get; set; }

        string JobReference { get; set; }

        Guid? JobHeaderID { get; set; }

        DateTime? Finalised { get; set; }

        int? NumberOfChildren { get; set; }

        string PortOfArrival { get; set; }

        Guid? JobTypeID { get; set; }

        bool? IsMaster { get; set; }

        string CommunityHandlingCodes { get; set; }

        DateTime? TemporaryStorageEndDate { get; set; }

        string ExternalReference { get; set; }
    }
}
