/*
 * Maps each row of the Ncts unassigned agent inventory view onto a plain object through PetaPoco
 * attributes, binding each property to the column named in its Column attribute.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    /// <summary>
    /// AgentInventoryID is the primary key with autoIncrement off, so on insert PetaPoco takes the
    /// Guid from the object and does not expect the database to generate it.
    /// </summary>
    [TableName("[Ncts].[UnassignedAgentInventoryRecordsForNctsView]"), PrimaryKey("AgentInventoryID", autoIncrement = false)]
    public class UnassignedAgentInventorySummaryPoco
    {
        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("ShedCode")]
        public string ShedCode { get; set; }

        [Column("AirportOfArrival")]
        public string AirportOfArrival { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }

        [Column("Split")]
        public string Split { get; set; }

        [Column("AirportOfOrigin")]
        public string AirportOfOrigin { get; set; }

        [Column("AirportOfDestination")]
        public string AirportOfDestination { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
