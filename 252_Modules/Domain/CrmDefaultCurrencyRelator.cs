using System;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    internal class CrmDefaultCurrencyRelator
    {
        private CrmJobCostingDefaultPoco m_Current;

        public CrmJobCostingDefaultPoco MapIt
            (CrmJobCostingDefaultPoco crmDefault,  CrmJobCostingDefaultCurrencyPoco crmDefaultCurrency)
        {
            if (crmDefault == null) { return m_Current; }

            if (m_Current != null && m_Current.CrmJobCostingDefaultId == crmDefault.CrmJobCostingDefaultId)
            {
                // Since this is a child of m_Current, we can fill in this "Many" relationship 
                // by appending it to m_Current and returning null
                if (crmDefaultCurrency != null && crmDefaultCurrency.CrmJobCostingDefaultCurrencyId != Guid.Empty)
                {
                    m_Current.CrmJobCostingDefaultCurrencies.Add(crmDefaultCurrency);
                }
                return null;
            }

            // If you reach this point, it's because we have come across a "new" default and we
            // should stash that last one away so we can return it...

            CrmJobCostingDefaultPoco neToReturn = m_Current;

            // And now we setup for the next default and add the "new" currency...
            m_Current = crmDefault;
            m_Current.CrmJobCostingDefaultCurrencies = new System.Collections.Generic.List<CrmJobCostingDefaultCurrencyPoco>();

            if (crmDefaultCurrency != null && crmDefaultCurrency.CrmJobCostingDefaultCurrencyId != Guid.Empty)
            {
                m_Current.CrmJobCostingDefaultCurrencies.Add(crmDefaultCurrency);
            }

            return neToReturn;
        }
    }
}
