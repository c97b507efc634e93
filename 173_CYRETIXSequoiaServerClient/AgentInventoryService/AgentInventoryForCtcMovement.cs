/*
 * Plain data holder describing one agent inventory record for a CTC movement: its identifier,
 * shed, airport, air waybill parts, origin, destination and job reference, plus optional expected
 * piece count and gross weight.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.AgentInventoryService
{
    public class AgentInventoryForCtcMovement
    {
        public Guid AgentInventoryId { get; set; }
        public string Shed { get; set; }
        public string Airport { get; set; }
        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillHouse { get; set; }
        public string AirWaybillSplitReference { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string JobReference { get; set; }
        public int? PiecesExpected { get; set; }
        public decimal? GrossWeight { get; set; }
    }
}
