/*
 * Builds the total element as "/T" plus the charge or discount in invariant culture, keeping the
 * decimal's scale, so 150.00m gives "/T150.00" and 150m gives "/T150".
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class TotalDetailsElement
    {
        private readonly decimal m_ChargeAmountOrDiscount;

        public TotalDetailsElement(decimal chargeAmountOrDiscount)
        {
            m_ChargeAmountOrDiscount = chargeAmountOrDiscount;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("T");
            b.Append(m_ChargeAmountOrDiscount.ToString(CultureInfo.InvariantCulture));
            return b.ToString();
        }
    }
}
