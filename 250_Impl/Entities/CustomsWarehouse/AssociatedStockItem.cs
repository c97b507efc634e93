/*
 * Carries item-level values for a stock record item linked to a customs warehouse declaration, as
 * plain auto-properties with no behaviour.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    [Auditable]
    public class AssociatedStockItem : IAssociatedStockItem
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// StockRecordItemId is not nullable, so an unset instance reads Guid.Empty rather than
        /// null.
        /// </summary>
        public Guid StockRecordItemId { get; set; }
        public string Currency { get; set; }
        public string DispatchCountry { get; set; }
        public string OriginCountry { get; set; }
        public string ValuationMethod { get; set; }
        public string PreferenceCode { get; set; }
        public string CountryOfPreferentialOrigin { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        /// <summary>
        /// VatRate is kept as a string, so any numeric use needs parsing by the caller.
        /// </summary>
        public string VatRate { get; set; }
        public string ValuationIndicators { get; set; }
    }
}
