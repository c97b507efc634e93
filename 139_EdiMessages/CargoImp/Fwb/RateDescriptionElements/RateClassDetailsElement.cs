/*
 * Builds the rate class element as "/C" followed by the single code character, so 'M' gives "/CM".
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class RateClassDetailsElement
    {
        private readonly char m_RateClassCode;

        public RateClassDetailsElement(char rateClassCode)
        {
            m_RateClassCode = rateClassCode;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("C");
            b.Append(m_RateClassCode);
            return b.ToString();

        }
    }
}
