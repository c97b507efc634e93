/*
 * Contract for an agent inventory record. It holds shed and location lookups, the air waybill
 * prefix, master, house and split reference, piece counts and weight, carrier and flight, customs
 * status and summary, and audit times. It extends ISequoiaEntity, so each record also has an Id
 * and a Parent.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;


namespace CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory
{
    public interface IAgentInventory : ISequoiaEntity
    {
        IShedLookup Shed { get; set; }

        IUnLocationLookup Airport { get; set; }

        ISdcCodeLookup SdcCode { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string AirWaybillHouse { get; set; }

        string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// PiecesExpected is nullable while PiecesReceived is not, so a comparison between them
        /// must handle null first.
        /// </summary>
        int? PiecesExpected { get; set; }

        int PiecesReceived { get; set; }

        decimal? GrossWeight { get; set; }

        IAgentLookup NominatedAgent { get; set; }

        IAirCarrierLookup Carrier { get; set; }

        string FlightNumber { get; set; }

        string GoodsDescription { get; set; }

        bool? IsPreArrival { get; set; }

        IUnLocationLookup Origin { get; set; }

        IUnLocationLookup Destination { get; set; }

        DateTime? FlightDate { get; set; }

        IList<string> CommunityHandlingCodes { get; set; }

        DateTime? Status1DateTime { get; set; }

        ICustomsStatusLookup CustomsStatus { get; set; }

        string CustomsSummaryText { get; set; }

        DateTime? CustomsSummaryTime { get; set; }

        Guid? ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        bool? Status2Set { get; set; }

        DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// CreatedOn is required, unlike the nullable ModifiedOn and ModifiedBy.
        /// </summary>
        DateTime CreatedOn { get; set; }

        bool? IsMaster { get; set; }

        DateTime? Finalised { get; set; }

        string AgentReference { get; set; }
    }
}
