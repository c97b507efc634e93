/*
 * A mutable record of one agent's air waybill inventory entry, with no behaviour of its own. Shed,
 * airports, agent, carrier, customs status and the code held in SdcCode are stored as lookup
 * objects rather than ids. Nullable members may be left without a value, while CreatedOn and
 * PiecesReceived always hold one.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AgentInventory
{
    public class AgentInventory : IAgentInventory
    {
        #region IAgentInventory Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public IShedLookup Shed { get; set; }

        public IUnLocationLookup Airport { get; set; }

        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// PiecesExpected is nullable but PiecesReceived is a plain int. A new instance therefore
        /// reports 0 received against no expected count, rather than two missing values.
        /// </summary>
        public int? PiecesExpected { get; set; }

        public decimal? GrossWeight { get; set; }

        public IAgentLookup NominatedAgent { get; set; }

        public IAirCarrierLookup Carrier { get; set; }

        public string FlightNumber { get; set; }

        public string GoodsDescription { get; set; }

        public bool? IsPreArrival { get; set; }

        public IUnLocationLookup Origin { get; set; }

        public IUnLocationLookup Destination { get; set; }

        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// No list is created here, so CommunityHandlingCodes stays null until a caller assigns
        /// one.
        /// </summary>
        public IList<string> CommunityHandlingCodes { get; set; }

        public DateTime? Status1DateTime { get; set; }

        public ICustomsStatusLookup CustomsStatus { get; set; }

        public string CustomsSummaryText { get; set; }

        public DateTime? CustomsSummaryTime { get; set; }

        public Guid? ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public bool? Status2Set { get; set; }

        public DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// CreatedOn is not nullable, so it reads as DateTime.MinValue until it is set.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        public bool? IsMaster { get; set; }

        public DateTime? Finalised { get; set; }

        public string AgentReference { get; set; }

        public ISdcCodeLookup SdcCode { get; set; }

        public int PiecesReceived { get; set; }

        #endregion
    }
}
