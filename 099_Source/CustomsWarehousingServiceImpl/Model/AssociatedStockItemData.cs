/*
 * Holds the text-valued details linked to one stock item through StockItemId, with properties
 * only; StockItemData and StockRecordItemData reach it through their AssociatedStockItem property,
 * which has the same interface type.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    public class AssociatedStockItemData : IAssociatedStockItemData
    {
        #region Properties

        public Guid AssociatedStockItemId { get; set; }

        public Guid StockItemId { get; set; }

        public string Currency { get; set; }

        public string DispatchCountry { get; set; }

        public string OriginCountry { get; set; }

        public string ValuationMethod { get; set; }

        public string PreferenceCode { get; set; }

        public string CountryOfPreferentialOrigin { get; set; }

        public string ValuationAdjustmentCode { get; set; }

        public string VatRate { get; set; }

        public string ValuationIndicators { get; set; }

        #endregion
    }
}
