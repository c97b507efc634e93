/*
 * Code and text statement tied to a stock item by StockItemId, and held in
 * IStockItemData.StockItemAiStatements.
 */
#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IStockItemAiStatementData
    {
        Guid StockItemAiStatementId { get; set; }

        Guid StockItemId { get; set; }

        string AiStatementCode { get; set; }

        string AiStatementText { get; set; }
    }
}
