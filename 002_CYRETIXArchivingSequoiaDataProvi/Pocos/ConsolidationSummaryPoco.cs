/*
 * Reads the key, the master and house document references and the creation time of a
 * [Consolidation].[Consolidation] row. The key is supplied by callers, not the database.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Consolidation].[Consolidation]")]
    [PrimaryKey("ConsolidationID", autoIncrement = false)]
    public class ConsolidationSummaryPoco
    {
        [Column(@"ConsolidationID")]
        public Guid ConsolidationId { get; set; }
        [Column(@"MasterDocument")]
        public string MasterDocument { get; set; }
        [Column(@"HouseDocument")]
        public string HouseDocument { get; set; }
        [Column(@"CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
