/*
 * Applies a newly created stock removal to its parent stock item and saves the item. The entry
 * point subtracts the removal's quantity, masses and value from the item's running balances and
 * appends the removal to the item's removal list. It then hands over to the finalisation step,
 * which may stamp a finalised time before calling the data provider. The data provider is injected
 * through the constructor and is where the changed item is persisted.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;


namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    internal class StockItemUpdater
    {
        #region Constructor
        public StockItemUpdater(ICustomsWarehousingDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }
        #endregion

        #region Methods

        internal void UpdateParentStockItemAfterRemovalCreated(IStockRecordItemData stockItemData, IStockRemovalData stockRemovalData)
        {
            Logger.Debug(x => x.Message(string.Format("Updating StockItem with Stock Number: [{0}] after removal: [{1}] has been created against it."
                                                      ,stockItemData.ItemNumber
                                                      ,stockRemovalData.StockReferenceNumber)));

            //Decrement running balances
            stockItemData.QuantityRemaining -= stockRemovalData.RemovalQuantity;

            // Masses are optional: subtraction happens only when both sides have a value, because
            // nullable arithmetic with a missing removal mass would turn the remaining balance
            // into null; for example 10.5 remaining less 2.5 gives 8.
            if(stockItemData.ItemNetMassRemaining != null
               && stockRemovalData.NetMass != null)
            {
                stockItemData.ItemNetMassRemaining = stockItemData.ItemNetMassRemaining - stockRemovalData.NetMass;
            }

            if(stockItemData.ItemGrossMassRemaining != null
              && stockRemovalData.GrossMass != null)
            {
                stockItemData.ItemGrossMassRemaining = stockItemData.ItemGrossMassRemaining - stockRemovalData.GrossMass;
            }

            stockItemData.ValueRemaining -= stockRemovalData.Value;

            // A missing list is created holding just this removal, which also ensures the
            // finalisation check below has a list to enumerate.
            if(stockItemData.StockRemovals == null)
            {
                stockItemData.StockRemovals = new System.Collections.Generic.List<IStockRemovalData>()
                                                  {
                                                      stockRemovalData
                                                  };
            }
            else
            {
                stockItemData.StockRemovals.Add(stockRemovalData);
            }

            //finally check if the finalization time should be updated
            UpdateFinalisationTimeOfParentStockItem(stockItemData);
        }

        private void UpdateFinalisationTimeOfParentStockItem(IStockRecordItemData stockItemData)
        {
            // Finalisation needs the quantity to reach exactly zero, so a balance left at 0.5 or
            // driven below zero is not stamped; with 5 remaining and a removal of 5, the balance
            // becomes 0 and the removal states are checked.
            if (stockItemData.QuantityRemaining == 0)
            {
                // The time is stamped only if no recorded removal, including the one just added,
                // is in the state identified by this fixed Guid.
                if (stockItemData.StockRemovals.All(x => x.RemovalState != new Guid("EC93BB15-BC05-4364-A42D-891C56F57CC7")))
                {
                    stockItemData.TimeFinalised = DateTime.Now;
                }
            }

            Logger.Info(x => x.Message("Calling dataprovider to update (decrement quantityremaining) stock item for StockItem ID " + string.Format("[{0}], this decrements quantityremaining to [{1}]", stockItemData.StockItemId, stockItemData.QuantityRemaining)));

            Logger.Debug(x => x.Message(string.Format("Invoking data provider to update Stock Number: [{0}]", stockItemData.ItemNumber)));

            // The item is saved whether or not it was finalised, so this call also persists the
            // decremented balances and the appended removal.
            m_DataProvider.UpdateStockRecordItem(stockItemData);
        }
        #endregion

        #region Private members

        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
