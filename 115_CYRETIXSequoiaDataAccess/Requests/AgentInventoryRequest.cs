/*
 * Carries the lookup fields for an agent inventory query; GetAgentInventory passes the seven
 * string fields to the query builder, while PrimaryKey is not read there.
 */
using System;

namespace CYRETIX.Sequoia.DataAccess.Requests
{
    public class AgentInventoryRequest
    {
        public Guid PrimaryKey { get; set; }
        public string AgentCode { get; set; }
        public string ShedCode { get; set; }
        public string AirportCode { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string MasterAirWaybillNumber { get; set; }
        public string HouseAirWaybillNumber { get; set; }
        public string SplitReferenceNumber { get; set; }
    }
}
