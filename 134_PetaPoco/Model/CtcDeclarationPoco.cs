/*
 * PetaPoco mapping of [Ctc].[CtcDeclaration]: the declaration key, trader and local references, a
 * nullable account id for each party, and the house consignments held in one string column.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// The caller supplies the key, and PetaPoco reads back no generated value on insert.
    /// </summary>
    [TableName("[Ctc].[CtcDeclaration]")]
    [PrimaryKey("CtcDeclarationID", autoIncrement=false)]
    public class CtcDeclarationPoco
    {
        [Column("CtcDeclarationID")]
        public Guid CtcDeclarationId { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        [Column("HolderOfTransitProcedureAccountID")]
        public Guid? HolderOfTransitProcedureAccountId { get; set; }

        [Column("RepresentativeAccountID")]
        public Guid? RepresentativeAccountId { get; set; }

        [Column("TirHolderAccountID")]
        public Guid? TirHolderAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("CarrierAccountID")]
        public Guid? CarrierAccountId { get; set; }

        /// <summary>
        /// A single string, whereas CtcDeclarationData has a list of ICtcDeclarationHouseData; this
        /// class does no conversion between the two.
        /// </summary>
        [Column("HouseData")]
        public string HouseData { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
    }
}
