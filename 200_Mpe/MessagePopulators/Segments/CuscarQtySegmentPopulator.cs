/*
 * Fills a QTY segment with either the received or the manifested piece count, formatted with the
 * invariant culture. Both paths go through one private setter.
 */
using System.Globalization;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using CYRETIX.Sequoia.Mpe.Quanebex.Constants;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarQtySegmentPopulator
    {

        internal static void PopulateQtyReceivedQuantityFromQuanebexInventory(CuscarQtyQuantitySegment segment, IQuanebexInventory quanebexInventory)
        {
            // The received count has no null case, so it is always written.
            PopulateSegment(segment, quanebexInventory.PiecesReceived.ToString(CultureInfo.InvariantCulture));
        }

        internal static void PopulateQtyManifestedQuantityFromQuanebexInventory(CuscarQtyQuantitySegment segment, IQuanebexInventory quanebexInventory)
        {
            // A null expected count becomes the zero constant, so the segment is never left empty
            // on this path.
            PopulateSegment(segment, quanebexInventory.PiecesExpected != null ? quanebexInventory.PiecesExpected.Value.ToString(CultureInfo.InvariantCulture) : CuscarMessagePopulatorConstants.QtyNumberOfPiecesZero);
        }

        private static void PopulateSegment(CuscarQtyQuantitySegment segment, string numberOfPieces)
        {
            segment.NumberOfPieces = numberOfPieces;
        }

    }

}
