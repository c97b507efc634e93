#region Imports

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class provides a relating function to create a list of child items.
    /// </summary>
    internal class VatCodeRelator
    {
        /// <summary>
        /// This is the object that will be returned when the new object is mapped.
        /// </summary>
        private VatCodePoco m_Current;

        /// <summary>
        /// Detect if a new parent has been mapped and then create a new object.
        /// </summary>
        /// <param name="vatCode">The mapped parent object.</param>
        /// <param name="vatCodeRate">The mapped child object.</param>
        /// <returns>If new Parent or null if same Parent but added to list of children.</returns>
        public VatCodePoco MapIt(VatCodePoco vatCode, VatCodeRatePoco vatCodeRate)
        {
            // We should not really reach this.
            if (null == vatCode)
            {
                return m_Current;
            }

            // This is the same object being mapped.
            if (null != m_Current && m_Current.VatCodeId == vatCode.VatCodeId)
            {
                // just add the child item to the list of children.
                if (null != vatCodeRate && vatCodeRate.VatCodeRateId != System.Guid.Empty)
                {
                    m_Current.VatCodeRates.Add(vatCodeRate);
                }

                return null;
            }

            // This is a new object.
            VatCodePoco returnObject = m_Current;
            m_Current = vatCode;
            m_Current.VatCodeRates = new List<VatCodeRatePoco>();

            if (null != vatCodeRate && vatCodeRate.VatCodeRateId != System.Guid.Empty)
            {
                m_Current.VatCodeRates.Add(vatCodeRate);
            }

            return returnObject;
        }
    }
}
