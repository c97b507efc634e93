using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    public interface IAvailableQuantityStockItemSummary
    {
        decimal QuantityRemaining { get; set; }
        DateTime IntoWarehouseDateTime { get; set; }
        int ItemNumber { get; set; }
        bool DutyPaid { get; set; }
    }
}
