using System.Globalization;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarFcsGidSegmentPopulator
    {
        #region Fcs Messages

        /// <summary>
        /// Adds a split detail to a <see cref="CuscarFcsMessage"/> for each subordinate record of an <see cref="IQuanebexInventory"/> entity.
        /// </summary>
        /// <param name="message">The message to popluate.</param>
        /// <param name="quanebexInventory">The entity to use to populate the message.</param>
        internal static void PopulateFcsGidGoodsItemsFromQuanebexSubordinateRecords(CuscarFcsMessage message, IQuanebexInventory quanebexInventory)
        {
            foreach (IQuanebexInventory splitRecord in quanebexInventory.SubordinateRecords)
            {
                var piecesExpected = splitRecord.PiecesExpected;
                string splitConsignmentPiecesExpectedString = piecesExpected != null ? splitRecord.PiecesExpected.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                var grossWeight = splitRecord.GrossWeight;
                string splitConsignmentGrossWeightString = grossWeight != null ? CuscarMeaSegmentPopulator.TrimWeight(splitRecord.GrossWeight.Value.ToString(CultureInfo.InvariantCulture)) : string.Empty;
                message.AddSplitDetail(splitRecord.AirWaybillSplitReference, splitConsignmentPiecesExpectedString, splitConsignmentGrossWeightString, "KGM");
            }
        }

        #endregion
        
    }
}
