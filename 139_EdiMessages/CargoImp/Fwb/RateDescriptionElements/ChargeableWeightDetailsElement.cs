/*
 * Builds the chargeable weight element as a slash, W and the weight in invariant culture, keeping
 * the decimal's own scale, so 12.50m gives "/W12.50" and 12m gives "/W12".
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class ChargeableWeightDetailsElement
    {
        private readonly decimal m_Weight;

        public ChargeableWeightDetailsElement(decimal weight)
        {
            m_Weight = weight;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("W");
            b.Append(m_Weight.ToString(CultureInfo.InvariantCulture));
            return b.ToString();
        }

    }
}
