/*
 * Holds one document reference for a stock item, linked through StockItemId and collected in the
 * StockItemDocuments lists of StockItemData and StockRecordItemData.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class StockItemDocumentData : IStockItemDocumentData
    {
        #region Properties

        public Guid StockItemDocumentId { get; set; }

        public Guid StockItemId { get; set; }

        public string DocumentCode { get; set; }

        public string DocumentReference { get; set; }

        public string DocumentStatus { get; set; }

        public DateTime? DocumentExpiryDate { get; set; }

        public string Part { get; set; }

        /// <summary>
        /// Quantity is a nullable double, so a document may carry no quantity; DocumentExpiryDate
        /// is likewise optional.
        /// </summary>
        public double? Quantity { get; set; }

        public string Reason { get; set; }

        public string Units { get; set; }

        public string IssuingAuthority { get; set; }

        #endregion
    }
}
