/*
 * Extension methods that share out a stock item's remaining net mass, gross mass and value in
 * proportion to the quantity being removed, writing each result back onto the removal. Each reads
 * the item's remaining figures as they stand at the time of the call.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing
{
    public static class StockRemovalExtensionMethods
    {
        public static void CalculateNetMassForQuantityBeingRemoved(
            this IStockRemoval stockRemoval)
        {
            // The result is mass per remaining unit times the quantity removed, rounded to three
            // places: 12.5 over 4 units, removing 3, gives 3.125 × 3 = 9.375. An unknown mass or a
            // zero or negative quantity sets NetMass to null.
            if (stockRemoval.StockItem.ItemNetMassRemaining != null && stockRemoval.Quantity > 0)
            {
                stockRemoval.NetMass =
                    Math.Round(
                        stockRemoval.StockItem.ItemNetMassRemaining.Value /
                            stockRemoval.StockItem.QuantityRemaining *
                            stockRemoval.Quantity, 3);
            }
            else
            {
                stockRemoval.NetMass = null;
            }
        }

        public static void CalculateGrossMassForQuantityBeingRemoved(
            this IStockRemoval stockRemoval)
        {
            // This uses the same proportion as net mass, and a missing gross mass or a
            // non-positive quantity sets GrossMass to null.
            if (stockRemoval.StockItem.ItemGrossMassRemaining != null && stockRemoval.Quantity > 0)
            {
                stockRemoval.GrossMass =
                    Math.Round(
                        stockRemoval.StockItem.ItemGrossMassRemaining.Value /
                            stockRemoval.StockItem.QuantityRemaining *
                            stockRemoval.Quantity, 3);
            }
            else
            {
                stockRemoval.GrossMass = null;
            }
        }

        public static void CalculateValueForQuantityBeingRemoved(
            this IStockRemoval stockRemoval)
        {
            // Unlike the mass methods, a zero or negative quantity gives a value of 0 rather than
            // null.
            if (stockRemoval.Quantity > 0)
            {
                stockRemoval.Value =
                    Math.Round(
                        stockRemoval.StockItem.ValueRemaining /
                            stockRemoval.StockItem.QuantityRemaining *
                            stockRemoval.Quantity, 3);
            }
            else
            {
                stockRemoval.Value = 0;
            }
        }
    }
}
