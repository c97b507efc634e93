#region Imports

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class provides a relating function to create a list of child items.
    /// </summary>
    internal class ExchangeRateRelator
    {
        /// <summary>
        /// This is the object that will be returned when the new object is mapped.
        /// </summary>
        private ExchangeRatePoco m_Current;

        /// <summary>
        /// Detect if a new parent has been mapped and then create a new object.
        /// </summary>
        /// <param name="exchangeRate">The mapped parent object.</param>
        /// <param name="buyingSellingRate">The mapped child object</param>
        /// <returns>If new Parent or null if same Parent but added to list of children.</returns>
        public ExchangeRatePoco MapIt(ExchangeRatePoco exchangeRate, ExchangeRateBuyingSellingRatePoco buyingSellingRate)
        {
            // We should not really reach this.
            if (null == exchangeRate)
            {
                return m_Current;
            }

            // This is the same object being mapped.
            if (null != m_Current && m_Current.ExchangeRateId == exchangeRate.ExchangeRateId)
            {
                // just add the child item to the list of children.
                if (null != buyingSellingRate && buyingSellingRate.ExchangeRateBuyingSellingRateId != System.Guid.Empty)
                {
                    m_Current.ExchangeRateBuyingSellingRates.Add(buyingSellingRate);
                }

                return null;
            }

            // This is a new object.
            ExchangeRatePoco returnObject = m_Current;
            m_Current = exchangeRate;
            m_Current.ExchangeRateBuyingSellingRates = new List<ExchangeRateBuyingSellingRatePoco>();

            if (null != buyingSellingRate && buyingSellingRate.ExchangeRateBuyingSellingRateId != System.Guid.Empty)
            {
                m_Current.ExchangeRateBuyingSellingRates.Add(buyingSellingRate);
            }

            return returnObject;
        }
    }
}
