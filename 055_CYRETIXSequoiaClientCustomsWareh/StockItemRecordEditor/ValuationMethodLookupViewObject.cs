/*
 * Wraps a valuation method for display, returning empty strings from every property when no entity
 * is wrapped. DisplayValue joins code and description, while ToString yields only the code for
 * controls that render items that way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor
{
    public class ValuationMethodLookupViewObject
    {
        private readonly ICdsValuationMethod m_WrappedEntity;

        public string ValuationMethodDisplayValue
        {
            // For example, Code X and Description Y give "X - Y".
            get { return m_WrappedEntity != null ? string.Format("{0} - {1}", m_WrappedEntity.Code, m_WrappedEntity.Description) : string.Empty; }
        }

        public string Code
        {
            get { return m_WrappedEntity?.Code ?? string.Empty; }
        }

        public string Description
        {
            get { return m_WrappedEntity?.Description ?? string.Empty; }
        }

        public ValuationMethodLookupViewObject(ICdsValuationMethod valuationMethod)
        {
            m_WrappedEntity = valuationMethod;
        }
        
        public override string ToString()
        {
            return Code;    
        }
    }
}
