using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for the data representing a collection of active Agent Inventory records which do not have a Customs Status linked

    public interface IAgentInventoryRecordForCtcMovementData
    {
        Guid AgentInventoryId { get; set; }
        string ShedCode { get; set; }
        string AirportOfArrival { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string Split { get; set; }
        string AirportOfOrigin { get; set; }
        string AirportOfDestination { get; set; }
        DateTime CreatedOn { get; set; }
        int? Pkgs { get; set; }
        decimal? GrossWeight { get; set; }
        string JobReference { get; set; }
    }
}
