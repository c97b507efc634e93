/*
 * Maps one row of the JobCosting DeclarationChargeLine table through PetaPoco, linking a
 * declaration to a charge line by their Guid keys.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[DeclarationChargeLine]")]
    [PrimaryKey("DeclarationChargeLineID", autoIncrement = false)]
    public class DeclarationChargeLinePoco
    {
        /// <summary>
        /// The key is not auto-incremented, so callers must assign this Guid before inserting.
        /// </summary>
        [Column("DeclarationChargeLineID")]
        public Guid DeclarationChargeLineId { get; set; }
        
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }
    }
}
