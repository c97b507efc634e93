/*
 * A flattened form of an agent inventory entry for listing. Related records are held as Guid ids
 * next to their display codes and names, not as lookup objects. The same carrier appears as
 * CarrierId, AirCarrierCode and CarrierName, and nothing in this class keeps them in step, so
 * whoever fills it must set each one. Apart from the existing comment, it is a plain property bag.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AgentInventorySummary
{
    public class AgentInventorySummary : IAgentInventorySummary
    {
        #region IAgentInventorySummary Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// AgentInventoryId and NominatedAgentId are non-nullable Guids, so an unset value reads as
        /// Guid.Empty rather than null.
        /// </summary>
        public Guid AgentInventoryId { get; set; }

        public Guid? ErtsInventoryId { get; set; }

        public Guid NominatedAgentId { get; set; }

        // The AWB Prefix
        public string AirWaybillPrefix { get; set; }

        public string AirWaybillMaster { get; set; }

        public string AirWaybillHouse { get; set; }

        public string AirWaybillSplitReference { get; set; }

        public Guid? OriginLocationId { get; set; }

        public Guid? DestinationLocationId { get; set; }

        public Guid? ShedId { get; set; }

        public bool? IsMaster { get; set; }

        public string FlightNumber { get; set; }

        public DateTime? FlightDate { get; set; }

        public int? PiecesExpected { get; set; }

        public int PiecesReceived { get; set; }

        public decimal? GrossWeight { get; set; }

        public string GoodsDescription { get; set; }

        /// <summary>
        /// Status1Set is a nullable DateTime here, not a flag. Only the Status2Set member is a
        /// bool.
        /// </summary>
        public DateTime? Status1Set { get; set; }

        public bool? Status2Set { get; set; }

        public DateTime? CcsCreationTime { get; set; }

        public string CustomsSummaryText { get; set; }

        public DateTime? CustomsSummaryTime { get; set; }

        public string AgentReference { get; set; }

        public DateTime? StatusTime { get; set; }

        public bool? IsPreArrival { get; set; }

        /// <summary>
        /// IsAgentPrearrival is a plain bool held alongside the nullable IsPreArrival. They are
        /// separate values, and neither is derived from the other here.
        /// </summary>
        public bool IsAgentPrearrival { get; set; }

        #endregion

        #region ISequoiaEntity Members

        public DateTime CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// IsDeleted defaults to false. This class only stores the flag and filters nothing.
        /// </summary>
        public bool IsDeleted { get; set; }

        #endregion

        #region Calculated/Related Properties

        /// <summary>
        /// Each id in this region has a matching text member further down, such as SdcCodeId with
        /// SdcCode and ShedId with ShedCode and ShedLocation. Setting one does not update the
        /// other.
        /// </summary>
        public Guid? CustomsStatusId { get; set; }

        public Guid? InventoryStatusId { get; set; }

        public Guid? SdcCodeId { get; set; }

        public Guid? CarrierId { get; set; }

        public DateTime? Finalised { get; set; }

        public Guid? ParentAirWaybillId { get; set; }

        public Guid? ReceiptLocationId { get; set; }

        public string AgentCode { get; set; }

        public string AgentName { get; set; }

        public string ShedCode { get; set; }

        public string ShedLocation { get; set; }

        public string OriginPort { get; set; }

        public string OriginPortName { get; set; }

        public string DestinationPort { get; set; }

        public string DestinationPortName { get; set; }

        public string PortOfArrival { get; set; }

        public string AirCarrierCode { get; set; }

        public string CarrierName { get; set; }

        public string SdcCode { get; set; }

        public string InventoryStatus { get; set; }

        public Guid? JobHeaderId { get; set; }
        public string JobReference { get; set; }

        public string CustomsStatusCode { get; set; }
        /// <summary>
        /// NumberOfChildren is nullable, so a count of 0 and no count at all are different states.
        /// </summary>
        public int? NumberOfChildren { get; set; }

        public Guid? JobTypeId { get; set; }

        #endregion
    }
}
