/*
 * PetaPoco mapping of [Ctc].[CtcMovement], holding a movement's trader reference, its optional
 * customer, consignor and consignee accounts, and its fallback procedure details.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// autoIncrement=false, so CtcMovementId is written as set in code rather than generated by the
    /// database.
    /// </summary>
    [TableName("[Ctc].[CtcMovement]")]
    [PrimaryKey("CtcMovementID", autoIncrement=false)]
    public class CtcMovementPoco
    {
        [Column("CtcMovementID")]
        public Guid CtcMovementId { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("CustomerAccountID")]
        public Guid? CustomerAccountId { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        /// A plain bool, so each row is either true or false; the profile name below is a separate
        /// nullable string.
        /// </summary>
        [Column("IsFallbackProcedure")]
        public bool IsFallbackProcedure { get; set; }

        [Column("AssociatedFallbackProfileName")]
        public string AssociatedFallbackProfileName { get; set; }
    }
}
