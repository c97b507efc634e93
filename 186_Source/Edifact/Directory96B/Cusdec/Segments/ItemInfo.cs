/*
 * Holds one side of an unloading discrepancy (reported or actual), which
 * PopulateUnloadingRemarksItemData writes into a CST group.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal class ItemInfo
    {
        #region Public Properties

        public int ItemNumber { get; set; }

        public string Indicator { get; set; }

        public decimal? GrossMass { get; set; }

        public decimal? NetMass { get; set; }

        public string CommodityCode { get; set; }

        #endregion Public Properties
    }
}
