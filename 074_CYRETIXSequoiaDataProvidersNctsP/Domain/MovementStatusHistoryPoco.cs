/*
 * PetaPoco mapping for one status event of an NCTS movement in [Ncts].[NctsMovementStatusHistory],
 * recording the status text, its details and when it happened.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsMovementStatusHistory]")]
    [PrimaryKey("NctsMovementStatusHistoryID", AutoIncrement = false)]

    public class MovementStatusHistoryPoco
    {
        #region Properties

        [Column("NctsMovementStatusHistoryID")]
        public Guid NctsMovementStatusHistoryId { get; set; }

        [Column("NctsMovementID")]
        public Guid NctsMovementId { get; set; }

        [Column("Status")]
        public string Status { get; set; }

        [Column("Details")]
        public string Details { get; set; }

        [Column("EventTime")]
        public DateTime EventTime { get; set; }

        #endregion
    }
}
