/*
 * Builds CST item groups for two message kinds. For a CUSDEC 015 declaration, PopulateItemSegments
 * turns one declaration item into one CST group and delegates each segment type to the matching
 * static populator. For a CUSDEC 044 unloading-remarks message, PopulateUnloadingRemarksItems
 * turns each discrepancy into a pair of CST groups: first the reported values, then the actual
 * values. Both groups in a pair take their descriptive data (goods description, packages,
 * containers, documents) from the matching declaration item, and ItemInfo carries the values that
 * differ between them.
 */
using System.Globalization;
using System.Linq;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class CstSegmentPopulator
    {
        #region Internal Methods

        /// <summary>
        /// Adds a CST group to the message and fills it. The commodity code and declaration type
        /// are set only when present, and the commercial reference is written only when the
        /// caller's declaration-wide flag is true.
        /// </summary>
        internal static void PopulateItemSegments(Cusdec015Message message, NctsDeclarationItem item, bool populateCommercialReference)
        {
            var messageItem = message.AddItem();
            messageItem.ItemNumber = item.ItemNumber.ToString();

            if (!string.IsNullOrEmpty(item.CommodityCode))
            {
                messageItem.CommodityCode = item.CommodityCode;
            }

            // The declaration type is read only when the business object is not null, so items
            // without a type leave TypeOfDeclaration unset.
            if (!item.NctsDeclarationType.IsBusinessObjectNull())
            {
                messageItem.TypeOfDeclaration = item.NctsDeclarationType.Code;
            }

            FtxSegmentPopulator.PopulateGoodsDescription(messageItem, item);

            if (populateCommercialReference)
            {
                FtxSegmentPopulator.PopulateCommercialReference(messageItem, item);
            }

            MeaSegmentPopulator.PopulateGrossMass(messageItem, item);
            MeaSegmentPopulator.PopulateNetMass(messageItem, item);

            LocSegmentPopulator.PopulateDestinationLocation(messageItem, item);
            LocSegmentPopulator.PopulateCountryOfDispatch(messageItem, item);

            NadSegmentPopulator.PopulateConsigneeTraderSegment(messageItem, item);
            NadSegmentPopulator.PopulateConsignorTraderSegment(messageItem, item);
            NadSegmentPopulator.PopulateSecurityConsigneeTraderSegment(messageItem, item);
            NadSegmentPopulator.PopulateSecurityConsignorTraderSegment(messageItem, item);

            TdtSegmentPopulator.PopulateTransportChargesAndUnDangerousGoods(messageItem, item);

            PacSegmentPopulator.PopulatePackages(messageItem, item);

            RffSegmentPopulator.PopulateContainers(messageItem, item);

            DocSegmentPopulator.PopulatePreviousDocuments(messageItem, item);
            DocSegmentPopulator.PopulateProducedDocuments(messageItem, item);

            TodSegmentPopulator.PopulateSpecialMentions(messageItem, item);

            GirSegmentPopulator.PopulateSensitiveGoods(messageItem, item);
        }

        /// <summary>
        /// Discrepancies are handled in ascending ItemNumber order. A discrepancy with no actual
        /// commodity code, gross mass or net mass is skipped entirely, so it produces no items.
        /// </summary>
        internal static void PopulateUnloadingRemarksItems(Cusdec044Message message, NctsUnloadingRemarksHeader unloadingRemarks)
        {
            foreach (var discrepancy in unloadingRemarks.NctsUnloadingRemarksDiscrepancies.OrderBy(x => x.ItemNumber))
            {
                if (string.IsNullOrEmpty(discrepancy.ActualCommodityCode) &&
                    !discrepancy.ActualGrossMass.HasValue &&
                    !discrepancy.ActualNetMass.HasValue)
                {
                    continue;
                }

                // First throws InvalidOperationException if no declaration item has this
                // ItemNumber, so each listed discrepancy must refer to an existing item.
                var item = unloadingRemarks.NctsDeclarationHeader.NctsDeclarationItems.First(x => x.ItemNumber == discrepancy.ItemNumber);

                var reportedItem = message.AddItem();
                // The "OR" group carries the reported values. The "DI" group added next carries
                // the actual values under the same item number. For example, item 3 with only an
                // actual gross mass of 120 yields two groups numbered 3: one with the reported
                // data, and one with gross mass 120 and no commodity code.
                PopulateUnloadingRemarksItemData(
                    new ItemInfo
                    {
                        ItemNumber = discrepancy.ItemNumber,
                        Indicator = "OR",
                        CommodityCode = discrepancy.ReportedCommodityCode,
                        GrossMass = discrepancy.ReportedGrossMass,
                        NetMass = discrepancy.ReportedNetMass
                    },
                    item,
                    reportedItem);

                var actualItem = message.AddItem();
                PopulateUnloadingRemarksItemData(
                    new ItemInfo
                    {
                        ItemNumber = discrepancy.ItemNumber,
                        Indicator = "DI",
                        CommodityCode = discrepancy.ActualCommodityCode,
                        GrossMass = discrepancy.ActualGrossMass,
                        NetMass = discrepancy.ActualNetMass
                    },
                    item,
                    actualItem);
            }
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Fills one group of an unloading-remarks pair. The item number is formatted with
        /// InvariantCulture, and the mass values are passed on as they are; null values go to
        /// PopulateMassSegment unchanged.
        /// </summary>
        private static void PopulateUnloadingRemarksItemData(ItemInfo itemInfo, NctsDeclarationItem declarationItem, Cusdec96BCstSegment messageItem)
        {
            messageItem.ItemNumber = itemInfo.ItemNumber.ToString(CultureInfo.InvariantCulture);

            if (!string.IsNullOrEmpty(itemInfo.CommodityCode))
            {
                // Keeps only the first four characters, so "12345678" becomes "1234". A code of
                // one to three characters makes Substring throw ArgumentOutOfRangeException.
                messageItem.CommodityCode = itemInfo.CommodityCode.Substring(0, 4);
            }

            FtxSegmentPopulator.PopulateGoodsDescription(messageItem, declarationItem);
            FtxSegmentPopulator.PopulateControlResult(messageItem, itemInfo.Indicator);

            // "AAB" is paired with the gross mass and "AAA" with the net mass.
            MeaSegmentPopulator.PopulateMassSegment(messageItem.GrossMass, itemInfo.GrossMass, "AAB");
            MeaSegmentPopulator.PopulateMassSegment(messageItem.NetMass, itemInfo.NetMass, "AAA");

            // Packages are added one by one with the unloading-remarks package form, not through
            // PopulatePackages.
            foreach (var package in declarationItem.NctsPackages)
            {
                PacSegmentPopulator.PopulateUnloadingRemarksPackageSegment(messageItem, package);
            }

            RffSegmentPopulator.PopulateContainers(messageItem, declarationItem);

            DocSegmentPopulator.PopulateProducedDocuments(messageItem, declarationItem);
        }

        #endregion Private Methods
    }
}
