/*
 * Maps one row of [Ncts].[NctsUnloadingRemarksItem] for PetaPoco, linked to its unloading remarks
 * header and to a declaration item. The Guid key has autoIncrement off, so it must be set before
 * an insert.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsUnloadingRemarksItem]")]
    [global::PetaPoco.PrimaryKey("NctsUnloadingRemarksItemID", autoIncrement = false)]
    public class NctsUnloadingRemarksItemPoco
    {
        [global::PetaPoco.Column("NctsUnloadingRemarksItemID")]
        public Guid NctsUnloadingRemarksItemId { get; set; }

        [global::PetaPoco.Column("NctsUnloadingRemarksHeaderID")]
        public Guid NctsUnloadingRemarksHeaderId { get; set; }

        [global::PetaPoco.Column("NctsDeclarationItemID")]
        public Guid NctsDeclarationItemId { get; set; }

        [global::PetaPoco.Column("CommodityCode")]
        public string CommodityCode { get; set; }

        [global::PetaPoco.Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// The masses are nullable decimals, so an absent mass stays NULL instead of becoming 0.
        /// </summary>
        [global::PetaPoco.Column("GrossMass")]
        public decimal? GrossMass { get; set; }

        [global::PetaPoco.Column("NetMass")]
        public decimal? NetMass { get; set; }

        [global::PetaPoco.Column("ItemNumber")]
        public int ItemNumber { get; set; }
    }
}
