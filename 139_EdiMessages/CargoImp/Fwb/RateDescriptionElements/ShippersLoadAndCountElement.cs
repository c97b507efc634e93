/*
 * Builds the shipper's load and count element as "/NS/" followed by the integer count, so 12 gives
 * "/NS/12".
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class ShippersLoadAndCountElement
    {
        private readonly int m_SlacValue;

        public ShippersLoadAndCountElement(int value)
        {
            m_SlacValue = value;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("S");
            b.Append("/");
            b.Append(m_SlacValue);
            return b.ToString();
        }
    }
}
