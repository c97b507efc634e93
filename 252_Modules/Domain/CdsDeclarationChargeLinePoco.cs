/*
 * Maps one row of [JobCosting].[CdsDeclarationChargeLine] through PetaPoco attributes: a
 * caller-assigned Guid key plus two Guids that pair a CDS declaration with a charge line.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[CdsDeclarationChargeLine]")]
    [PrimaryKey("CdsDeclarationChargeLineID", autoIncrement=false)]
    public class CdsDeclarationChargeLinePoco
    {
        [Column("CdsDeclarationChargeLineID")]
        public Guid CdsDeclarationChargeLineId { get; set; }
        [Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }
        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }
    }
}
