/*
 * Declares a flat read-write contract for an agent inventory row, carrying shed, origin and
 * destination as strings rather than the Guid links the fuller inventory contract uses.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAgentInventoryNotLinkedToJobData
    {
        Guid AgentInventoryId { get; set; }
        string AirWaybillMaster { get; set; }
        string AirWaybillHouse { get; set; }
        string AirWaybillSplitReference { get; set; }
        string Shed { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
        string GoodsDescription { get; set; }
        DateTime CreatedOn { get; set; }
    }
}
