using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Holds information about the agent inventory
    /// </summary>
    public interface IUnassignedAgentInventorySummaryData
    {
        /// <summary>
        /// The agentinventoryId of the DBO.AgentInventory
        /// </summary>
        Guid AgentInventoryId { get; set; }

        /// <summary>
        /// The ShedCode of the SHED info
        /// </summary>
        string ShedCode { get; set; }

        /// <summary>
        /// The AirportOfArrival of the SHED info
        /// </summary>
        string AirportOfArrival { get; set; }

        /// <summary>
        /// The AirWaybillMaster of the SHED info
        /// </summary>
        string AirWaybillMaster { get; set; }

        /// <summary>
        /// The AirWaybillHouse of the SHED info
        /// </summary>
        string AirWaybillHouse { get; set; }

        /// <summary>
        /// The Split of the SHED info
        /// </summary>
        string Split { get; set; }

        /// <summary>
        /// The AirportOfOrigin of the SHED info
        /// </summary>
        string AirportOfOrigin { get; set; }

        /// <summary>
        /// The AirportOfDestination of the SHED info
        /// </summary>
        string AirportOfDestination { get; set; }

        /// <summary>
        /// The date when the agent inventory was created
        /// </summary>
        DateTime CreatedOn { get; set; }
    }
}
