/*
 * Holds one [Ccsuk].[AgentInventory] row as PetaPoco reads it. The agent inventory queries in
 * Queries select exactly these six columns, so these Column names must keep matching those select
 * lists.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Ccsuk].[AgentInventory]")]
    [PrimaryKey("AgentInventoryID", autoIncrement = false)]
    public class AgentInventorySummaryPoco
    {
        /// <summary>
        /// Key column; autoIncrement is false, so PetaPoco expects the caller to supply the Guid
        /// rather than the database generating it.
        /// </summary>
        [Column(@"AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }
        [Column(@"AirWaybillPrefix")]
        public string AirWaybillPrefix { get; set; }
        [Column(@"AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }
        [Column(@"AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }
        [Column(@"AirWaybillSplitReference")]
        public string AirWaybillSplitReference { get; set; }
        [Column(@"CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
