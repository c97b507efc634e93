using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    /// <summary>
    /// It represents a summary of an unassigned agent inventory
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UnassignedAgentInventorySummaryDto
    {
        /// <summary>
        /// Gets or sets the agent inventory unique identifier
        /// </summary>
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the shed code
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the airport of arrival
        /// </summary>
        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public string AirportOfArrival { get; set; }

        /// <summary>
        /// Gets or sets the air way bill master
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the air waybill house
        /// </summary>
        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the split indicator
        /// </summary>
        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string Split { get; set; }

        /// <summary>
        /// Gets or sets the airport of origin
        /// </summary>
        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string AirportOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets the airport of destination
        /// </summary>
        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public string AirportOfDestination { get; set; }

        /// <summary>
        /// Gets or sets the creation date
        /// </summary>
        [DataMember(Order = 90)]
        [ProtoMember(90)]
        public DateTime CreatedOn { get; set; }
    }
}
