/*
 * Builds goods-on-hand rows for one inventory record, one row per warehouse location that still
 * holds pieces. GetListOfGoodsOnHand finds the distinct locations of non-deleted receipts.
 * DetermineGoodsOnHand then sums received minus delivered pieces for each location and appends a
 * row to the caller's list. The list is only added to, never cleared, so rows from a parent and
 * its children can be gathered into one list.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.Properties;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    public class GoodsOnHandDataRow : IGoodsOnHandDataRow
    {
        public string AirWaybillHouse { get; private set; }
        public string SplitReferenceNumber { get; private set; }
        public int Available { get; private set; }
        public string GoodsDescription { get; private set; }
        public string Location { get; private set; }
        /// <summary>
        /// The only publicly settable property; the others are fixed by the constructor.
        /// </summary>
        public string WarehouseLocationReference { get; set; }

        public GoodsOnHandDataRow(string house, string split, int available, string goodsDescription, string location, string locationReference)
        {
            AirWaybillHouse = house;
            SplitReferenceNumber = split;
            Available = available;
            GoodsDescription = goodsDescription;
            Location = location;
            WarehouseLocationReference = locationReference;
        }


        public static void GetListOfGoodsOnHand(ErtsInventory ertsInventory, List<GoodsOnHandDataRow> goodsOnHandConsolidationDataRows)
        {
            var locationsWithOnHand = ertsInventory.ErtsInventoryReceipts
                                        .Where(inventoryReceipt => !inventoryReceipt.IsDeleted)
                                        .Select(inventoryReceipt => inventoryReceipt.ErtsWarehouseLocation);

            foreach (var location in locationsWithOnHand.Distinct().ToList())
            {
                DetermineGoodsOnHand(ertsInventory, location, goodsOnHandConsolidationDataRows);
            }
        }

        private static void DetermineGoodsOnHand(ErtsInventory ertsInventory, ErtsWarehouseLocation location, List<GoodsOnHandDataRow> goodsOnHandConsolidationDataRows)
        {
            // For example, receipts of 10 received and 4 delivered plus 5 received and 5 delivered
            // at one location give 6 available.
            var available =
                ertsInventory.ErtsInventoryReceipts
                .Where(ertsInventoryReceipt => 
                    !ertsInventoryReceipt.IsDeleted
                    && ertsInventoryReceipt.ErtsWarehouseLocation == location)
                .Select(ertsInventoryReceipt => ertsInventoryReceipt.PiecesReceived - ertsInventoryReceipt.PiecesDelivered).Sum();
            
            // Locations whose pieces have all been delivered produce no row; any nonzero total, a
            // negative one included, still does.
            if (available == 0)
                return;

            // Uses the same filter as the sum above, so the references come from exactly the
            // receipts that were counted.
            var warehouseLocationReferences =
                ertsInventory.ErtsInventoryReceipts
                .Where(
                invReceipt =>
                !invReceipt.IsDeleted
                && invReceipt.ErtsWarehouseLocation == location).Select(
                invReceipt =>
                invReceipt.WarehouseLocationReference).Distinct().ToArray();
            

            // Index 0 is reached only with a nonzero total, which needs at least one matching
            // receipt. Two or more distinct references show the multiple-references caption
            // instead of a single value.
            var goodsOnHandRow = new GoodsOnHandDataRow(ertsInventory.AirWaybillHouse, ertsInventory.AirWaybillSplitReference, available ?? 0, ertsInventory.GoodsDescription, location.Location, 
                warehouseLocationReferences.Count() > 1 ? Resources.MultipleWarehouseLocationReferencesCaption : warehouseLocationReferences[0]);

            goodsOnHandConsolidationDataRows.Add(goodsOnHandRow);
        }
    }
}
