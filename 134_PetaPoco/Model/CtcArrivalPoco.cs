/*
 * PetaPoco mapping of the [Ctc].[CtcArrival] table, with one property per column.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// With autoIncrement=false, PetaPoco inserts the Guid already held in CtcArrivalId, so it must
    /// be set before insert.
    /// </summary>
    [TableName("[Ctc].[CtcArrival]")]
    [PrimaryKey("CtcArrivalID", autoIncrement=false)]
    public class CtcArrivalPoco
    {
        [Column("CtcArrivalID")]
        public Guid CtcArrivalId { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The column is TraderAtDestinationID, not the property name, so only this attribute
        /// string binds them.
        /// </summary>
        [Column("TraderAtDestinationID")]
        public Guid? DestinationTraderId { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
