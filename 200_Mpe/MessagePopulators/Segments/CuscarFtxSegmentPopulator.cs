/*
 * Copies the inventory record's goods description into an FTX segment only when pieces expected is
 * set and nonzero, so the segment is otherwise left as it was.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarFtxSegmentPopulator
    {
        internal static void PopulateFtxGoodsDescriptionFromQuanebexInventory(CuscarFtxGoodsDescriptionSegment segment, IQuanebexInventory quanebexInventory)
        {
            // Goods Description will not be sent for pre-receipt splits
            if (quanebexInventory.PiecesExpected == null || quanebexInventory.PiecesExpected == 0)
                return;

            // The value is assigned as is, so a null description passes straight through.
            segment.GoodsDescription = quanebexInventory.GoodsDescription;
        }
    }
}
