/*
 * PetaPoco mapping of [Ctc].[CtcDeclarationTemplate], the template counterpart of
 * CtcDeclarationPoco, with Name in place of the trader and local references.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    [TableName("[Ctc].[CtcDeclarationTemplate]")]
    [PrimaryKey("CtcDeclarationTemplateID", autoIncrement=false)]
    public class CtcDeclarationTemplatePoco
    {
        [Column("CtcDeclarationTemplateID")]
        public Guid CtcDeclarationTemplateId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("HolderOfTransitProcedureAccountID")]
        public Guid? HolderOfTransitProcedureAccountId { get; set; }

        [Column("RepresentativeAccountID")]
        public Guid? RepresentativeAccountId { get; set; }

        [Column("TirHolderAccountID")]
        public Guid? TirHolderAccountId { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        [Column("CarrierAccountID")]
        public Guid? CarrierAccountId { get; set; }

        /// <summary>
        /// House consignments are stored as one string, while CtcDeclarationTemplateData exposes
        /// them as a list; no conversion happens in this class.
        /// </summary>
        [Column("HouseData")]
        public string HouseData { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
    }
}
