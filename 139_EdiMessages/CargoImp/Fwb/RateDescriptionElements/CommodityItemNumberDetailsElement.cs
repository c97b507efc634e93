/*
 * Builds the S element of a rate line from one of three alternative values, each set by its own
 * constructor.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class CommodityItemNumberDetailsElement
    {
        private int? m_CommodityItemNumber;
        private readonly string m_UldRateClassType;
        private char? m_RateClassCode;
        private readonly int m_ClassRatePercentage;

        public CommodityItemNumberDetailsElement(int commodityItemNumber)
        {
            m_CommodityItemNumber = commodityItemNumber;
        }

        public CommodityItemNumberDetailsElement(string uldRateClassType)
        {
            m_UldRateClassType = uldRateClassType;
        }

        public CommodityItemNumberDetailsElement(char rateClassCode, int classRatePercentage)
        {
            m_RateClassCode = rateClassCode;
            m_ClassRatePercentage = classRatePercentage;
        }
        
        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("S");

            // Only one form is written, in this priority: commodity item number, then ULD rate
            // class type, then rate class code with percentage; for example 1234 gives "/S1234".
            if(m_CommodityItemNumber.HasValue)
            {
                b.Append(m_CommodityItemNumber.Value);
            }
            else if(!String.IsNullOrEmpty(m_UldRateClassType))
            {
                b.Append(m_UldRateClassType);
            }
            else if(m_RateClassCode.HasValue)
            {
                // The code and the percentage are run together, so 'X' with 50 gives "/SX50".
                b.Append(m_RateClassCode.Value);
                b.Append(m_ClassRatePercentage);
            }

            // If the string constructor received null or empty, no branch matches and the result
            // is just "/S".
            return b.ToString();
        }
    }
}
