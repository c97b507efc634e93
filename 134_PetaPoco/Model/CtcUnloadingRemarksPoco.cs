/*
 * PetaPoco mapping of [Ctc].[CtcUnloadingRemarks], with the same column set as CtcArrivalPoco
 * under its own key.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// The key column is spelled CtcUnloadingRemarksId, with Id rather than the ID of the other
    /// tables' keys; the attribute string must match the column as named.
    /// </summary>
    [TableName("[Ctc].[CtcUnloadingRemarks]")]
    [PrimaryKey("CtcUnloadingRemarksId", autoIncrement=false)]
    public class CtcUnloadingRemarksPoco
    {
        [Column("CtcUnloadingRemarksId")]
        public Guid CtcUnloadingRemarksId { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        /// <summary>
        /// Maps to TraderAtDestinationID, as in CtcArrivalPoco.
        /// </summary>
        [Column("TraderAtDestinationID")]
        public Guid? DestinationTraderId { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
