/*
 * Holds one statement code and its text for the stock item named by StockItemId; StockItemData and
 * StockRecordItemData carry these in their StockItemAiStatements lists.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockItemAiStatementData : IStockItemAiStatementData
    {
        #region Properties

        public Guid StockItemAiStatementId { get; set; }

        public Guid StockItemId { get; set; }

        public string AiStatementCode { get; set; }

        public string AiStatementText { get; set; }

        #endregion
    }
}
