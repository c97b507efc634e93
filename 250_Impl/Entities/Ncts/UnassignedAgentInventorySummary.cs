/*
 * Holds one inventory row: shed code, arrival, origin and destination airports, master and house
 * air waybills, a split value and a creation time, all as plain properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class UnassignedAgentInventorySummary : IUnassignedAgentInventorySummary {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ShedCode { get; set; }
        public string AirportOfArrival { get; set; }
        public string AirWaybillMaster { get; set; }
        public string AirWaybillHouse { get; set; }
        public string Split { get; set; }
        public string AirportOfOrigin { get; set; }
        public string AirportOfDestination { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }
    }
}
