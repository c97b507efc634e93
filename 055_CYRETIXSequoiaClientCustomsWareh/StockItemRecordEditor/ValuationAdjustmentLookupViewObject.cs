/*
 * Wraps a valuation adjustment code lookup for display, returning empty strings when no entity is
 * wrapped. ToString gives the code, so controls that render items through ToString show the code,
 * while DisplayValue gives the description.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    public class ValuationAdjustmentLookupViewObject
    {
        private readonly IValuationAdjustmentCodeLookup m_WrappedEntity;

        public string DisplayValue
        {
            get { return m_WrappedEntity != null ? string.Format("{0}", m_WrappedEntity.Description) : string.Empty; }
        }

        public string Code
        {
            get { return m_WrappedEntity?.Code ?? string.Empty; }
        }

        public ValuationAdjustmentLookupViewObject(IValuationAdjustmentCodeLookup valuationAdjustmentCode)
        {
            m_WrappedEntity = valuationAdjustmentCode;
        }
        
        public override string ToString()
        {
            return Code;
        }
    }
}
