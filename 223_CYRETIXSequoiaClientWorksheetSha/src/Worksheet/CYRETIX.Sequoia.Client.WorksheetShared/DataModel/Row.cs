/*
 * Declares eight auto-properties on one part of the partial Row class. Each property carries a
 * pair of attributes: BindingProperty names it under the Enrichment binding type, and
 * EnrichBindingProperty names the Base-type property it is paired with. The properties hold no
 * logic of their own, and every value is read and written through a plain getter and setter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, ILookupUnboundEntity
    {
        /// <summary>
        /// The second attribute names ReferenceNumber rather than repeating the property's own
        /// name, as every other property in this part does.
        /// </summary>
        [BindingProperty("QuotaOrderNumber", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("ReferenceNumber", BindingPropertyType.Base)]
        public string QuotaOrderNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null stays distinct from zero when no quantity is set; the same holds for
        /// UnitPrice, TotalValue and ItemThirdQuantity.
        /// </summary>
        [BindingProperty("Quantity", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("Quantity", BindingPropertyType.Base)]
        public decimal? Quantity
        {
            get;
            set;
        }

        [BindingProperty("Currency", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("Currency", BindingPropertyType.Base)]
        public string Currency
        {
            get;
            set;
        }

        [BindingProperty("UnitPrice", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("UnitPrice", BindingPropertyType.Base)]
        public decimal? UnitPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as set; nothing here derives it from Quantity and UnitPrice.
        /// </summary>
        [BindingProperty("TotalValue", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("TotalValue", BindingPropertyType.Base)]
        public decimal? TotalValue
        {
            get;
            set;
        }

        [BindingProperty("ValuationMethodCode", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("ValuationMethodCode", BindingPropertyType.Base)]
        public string ValuationMethodCode
        {
            get;
            set;
        }

        [BindingProperty("ItemThirdQuantity", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("ItemThirdQuantity", BindingPropertyType.Base)]
        public decimal? ItemThirdQuantity
        {
            get;
            set;
        }

        [BindingProperty("ValuationAdjustmentCode", BindingPropertyType.Enrichment)]
        [EnrichBindingProperty("ValuationAdjustmentCode", BindingPropertyType.Base)]
        public string ValuationAdjustmentCode
        {
            get;
            set;
        }
    }
}
