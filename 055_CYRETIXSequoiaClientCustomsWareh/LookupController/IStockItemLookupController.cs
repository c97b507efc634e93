/*
 * Contract for looking up a stock record item: it runs a filtered lookup for an item within its
 * parent record and exposes an item-updated event.
 */
using System;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupController
{
    public interface IStockRecordItemLookupController
    {
        void PerformLookup(string filter, StockRecordItemViewObject item, StockRecordViewObject parent);

        event EventHandler StockRecordItemUpdated;
    }
}
