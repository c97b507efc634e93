/*
 * Declares item-level defaults tied to one stock record item by a required Guid: currency,
 * dispatch and origin countries, and valuation, preference and VAT codes, all held as strings.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IAssociatedStockItem : ISequoiaEntity
    {
        Guid StockRecordItemId { get; set; }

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
