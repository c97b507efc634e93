/*
 * Collects other charge items and writes them as OTH lines holding three items each. Every text
 * line opens with the shared prepaid or collect indicator. AddOtherChargeCode creates the list on
 * first use, and BuildSegment writes nothing when no items were added. Items are written in the
 * order they were added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class OtherChargesSegment
    {
        public ChargeIndicator OtherChargesIndicator { get; set; }

        private IList<OtherChargeItem> m_OtherChargeItems;

        internal void BuildSegment(StringBuilder message)
        {
            if(m_OtherChargeItems == null || !m_OtherChargeItems.Any())
            {
                return;
            }
            message.Append("OTH");

            var isFirstOtherChargeCode = true;
            for(var i = 0; i < m_OtherChargeItems.Count; i++)
            {
                const string elementDelimiter = "/";
                if (isFirstOtherChargeCode)
                {
                    message.Append(elementDelimiter);
                    // Any indicator value other than Prepaid is written as C.
                    message.Append((OtherChargesIndicator == ChargeIndicator.Prepaid) ? "P" : "C");
                    message.Append(elementDelimiter);
                }
                isFirstOtherChargeCode = false;

                var otherChargeCodeItem = m_OtherChargeItems[i];
                // Code, entitlement and amount are joined with no delimiter, either within an item
                // or between items, so code AW, entitlement C and 12.5 give "AWC12.50".
                message.Append(otherChargeCodeItem.ChargeCode);
                message.Append(otherChargeCodeItem.EntitlementCode);
                message.Append(otherChargeCodeItem.ChargeAmount.ToString("0.00", CultureInfo.InvariantCulture));

                //emit messages with a maximum of 3 other charge codes per newline
                if((i + 1) % 3 == 0)
                {
                    // After the third, sixth and each later multiple-of-three item the line ends,
                    // and the next item reopens with the indicator. Four items give "OTH/P/"
                    // followed by items one to three, a newline, then "/P/" and item four, and a
                    // newline. Only the first line carries the OTH tag.
                    message.Append(Environment.NewLine);
                    isFirstOtherChargeCode = true;
                }
            }
            // Closes a partly filled last line; this is skipped when the count is a multiple of
            // three, because that line has already ended.
            if(!isFirstOtherChargeCode)
            {
                message.Append(Environment.NewLine);
            }
        }

        public void AddOtherChargeCode(string otherChargeCode, string entitlementCode, decimal amount)
        {
            if(m_OtherChargeItems == null)
            {
                m_OtherChargeItems = new List<OtherChargeItem>();
            }
            m_OtherChargeItems.Add(new OtherChargeItem(otherChargeCode, entitlementCode, amount));
        }

        private class OtherChargeItem
        {
            public string ChargeCode { get; private set; }
            public string EntitlementCode { get; private set; }
            public decimal ChargeAmount { get; private set; }

            public OtherChargeItem(string chargeCode, string entitlementCode, decimal chargeAmount)
            {
                ChargeCode = chargeCode;
                EntitlementCode = entitlementCode;
                ChargeAmount = chargeAmount;
            }
        }
    }
}
