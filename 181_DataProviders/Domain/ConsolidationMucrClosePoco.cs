/*
 * Ties a MUCR close record to its consolidation through ConsolidationId; MucrCloseId is the key
 * and is not generated by the database, since AutoIncrement is false, so the caller supplies it.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco.Domain
{
    /// <summary>
    /// Represents a single row from [Consolidation].[ConsolidationMucrClose] table.
    /// </summary>
    [TableName("[Consolidation].[ConsolidationMucrClose]")]
    [PrimaryKey("MucrCloseID", AutoIncrement = false)]
    public class ConsolidationMucrClosePoco
    {
        [Column("MucrCloseID")]
        public Guid MucrCloseId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("WaitPeriod")]
        public DateTime WaitPeriod { get; set; }

        /// <summary>
        /// Nullable, unlike WaitPeriod, so a NULL column reads back as null.
        /// </summary>
        [Column("LastAttempt")]
        public DateTime? LastAttempt { get; set; }
    }
}
