/*
 * Builds the rate-or-charge element as "/R" plus the value in invariant culture with its own
 * scale. For example 2.50m gives "/R2.50", and a negative discount keeps its minus sign, as in
 * "/R-1.5".
 */
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class RateChargeDetailsElement
    {
        private readonly decimal m_RateChargeOrDiscount;

        public RateChargeDetailsElement(decimal rateChargeOrDiscount)
        {
            m_RateChargeOrDiscount = rateChargeOrDiscount;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("R");
            b.Append(m_RateChargeOrDiscount.ToString(CultureInfo.InvariantCulture));
            return b.ToString();
        }
    }
}
