/*
 * Declares the read-write property contract for one agent inventory record, with no behaviour of
 * its own. It covers links to related records as Guids, air waybill prefix, master, house and
 * split reference text, piece counts, weight, flight and customs summary fields, and audit stamps.
 * Nullable types mark values that may be absent. AgentInventoryId, PiecesReceived,
 * NominatedAgentId and CreatedOn are non-nullable value types, so they always hold a value.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    // AMEND THIS FILE AS LITTLE AS POSSIBLE!

    public interface IAgentInventoryData
    {
        Guid AgentInventoryId { get; set; }
        Guid? ShedId { get; set; }
        Guid? SdcCodeId { get; set; }

        Guid? AirportId { get; set; }

        string AirWaybillPrefix { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string AirWaybillSplitReference { get; set; }
        /// <summary>
        /// PiecesExpected is nullable but PiecesReceived is not, so an unknown expected count
        /// differs from zero, while the received count defaults to zero.
        /// </summary>
        int? PiecesExpected { get; set; }
        int PiecesReceived { get; set; }
        decimal? GrossWeight { get; set; }
        Guid NominatedAgentId { get; set; }
        Guid? CarrierId { get; set; }
        string FlightNumber { get; set; }
        string GoodsDescription { get; set; }

        bool? IsPreArrival { get; set; }

        Guid? OriginId { get; set; }
        Guid? DestinationId { get; set; }
        DateTime? FlightDate { get; set; }
        DateTime? Status1DateTime { get; set; }
        Guid? CustomsStatusId { get; set; }

        string CustomsSummaryText { get; set; }
        DateTime? CustomsSummaryTime { get; set; }

        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        bool? Status2Set { get; set; }
        DateTime? CcsCreationTime { get; set; }
        DateTime CreatedOn { get; set; }

        bool? IsMaster { get; set; }

        DateTime? Finalised { get; set; }

        string AgentReference { get; set; }
    }
}
