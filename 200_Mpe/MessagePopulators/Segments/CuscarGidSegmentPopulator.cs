/*
 * Sets the GID goods item number to a fixed zero constant; the inventory argument is never read,
 * so every record yields the same number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarGidSegmentPopulator
    {
        internal static void PopulateGidGoodsItemNumberFromQuanebexInventory(CuscarGidGoodsItemSegment segment, IQuanebexInventory quanebexInventory)
        {
            segment.GoodsItemNumber = CuscarMessagePopulatorConstants.GidGoodsItemNumberZero;
        }
    }
}
