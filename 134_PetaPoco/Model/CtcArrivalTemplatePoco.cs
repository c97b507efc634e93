/*
 * PetaPoco mapping of the [Ctc].[CtcArrivalTemplate] table, read and written through the column
 * name in each attribute.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// The database does not generate this key; callers supply CtcArrivalTemplateId.
    /// </summary>
    [TableName("[Ctc].[CtcArrivalTemplate]")]
    [PrimaryKey("CtcArrivalTemplateID", autoIncrement=false)]
    public class CtcArrivalTemplatePoco
    {
        [Column("CtcArrivalTemplateID")]
        public Guid CtcArrivalTemplateId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Here the column is DestinationTraderID, unlike TraderAtDestinationID in CtcArrivalPoco.
        /// </summary>
        [Column("DestinationTraderID")]
        public Guid? DestinationTraderId { get; set; }

        [Column("EconomicOperatorID")]
        public Guid? EconomicOperatorId { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
    }
}
