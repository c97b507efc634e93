/*
 * Adds an SGI entry to the CST group for each sensitive-goods record, with the quantity first and
 * the code second.
 */
using System.Globalization;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class GirSegmentPopulator
    {
        #region Internal Methods

        internal static void PopulateSensitiveGoods(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            foreach (var sensitiveGoods in item.SensitiveGoodses)
            {
                // InvariantCulture keeps the quantity text independent of the current thread
                // culture.
                itemSegment.AddSgiCode(sensitiveGoods.Quantity.ToString(CultureInfo.InvariantCulture), sensitiveGoods.Code);
            }
        }

        #endregion Internal Methods
    }
}
