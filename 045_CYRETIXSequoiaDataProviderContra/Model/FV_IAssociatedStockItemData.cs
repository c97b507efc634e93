using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for the data of an Associated Stock Item

    public interface IAssociatedStockItemData
    {
        Guid AssociatedStockItemId { get; set; }
        Guid StockItemId { get; set; }

        string Currency { get; set; }

        string DispatchCountry { get; set; }
        string OriginCountry { get; set; }

        string ValuationMethod { get; set; }

        string PreferenceCode { get; set; }
        string CountryOfPreferentialOrigin { get; set; }

        string ValuationAdjustmentCode { get; set; }
        string VatRate { get; set; }

        string ValuationIndicators { get; set; }
    }
}
