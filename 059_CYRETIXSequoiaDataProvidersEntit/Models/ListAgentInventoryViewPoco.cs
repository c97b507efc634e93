/*
 * PetaPoco mapping of [Ccsuk].[ListAgentInventoryView]. It gives an agent inventory id together
 * with its air waybill parts, agent and shed codes, port of arrival and job reference, all as
 * strings.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Ccsuk].[ListAgentInventoryView]")]
    [PrimaryKey("AgentInventoryId", autoIncrement = false)]
    public class ListAgentInventoryViewPoco
    {
        /// <summary>
        /// PetaPoco uses this row key for single-row lookups through this type.
        /// </summary>
        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        /// The air waybill comes as four separate strings: prefix, master, house and split
        /// reference. This type does not join them.
        /// </summary>
        [Column("AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }

        [Column("AirWaybillSplitReference")]
        public string AirWaybillSplitReference { get; set; }

        [Column("AgentCode")]
        public string AgentCode { get; set; }

        [Column("ShedCode")]
        public string ShedCode { get; set; }

        [Column("PortOfArrival")]
        public string PortOfArrival { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }
    }
}
