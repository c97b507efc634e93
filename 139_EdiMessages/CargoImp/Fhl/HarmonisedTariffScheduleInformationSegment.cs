/*
 * Collects up to nine commodity codes and writes them as an HTS block, one code per line, with the
 * HTS tag written only before the first code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class HarmonisedTariffScheduleInformationSegment
    {
        /// <summary>
        /// AddCommodityCode enforces this cap, so adding a tenth non-empty code throws.
        /// </summary>
        private const int MAX_CODES = 9;
        private readonly List<string> m_CommodityCodes = new List<string>();
        
        public void AddCommodityCode(string commodityCode)
        {
            // Null or empty codes are dropped silently and do not count toward the cap.
            if(String.IsNullOrEmpty(commodityCode))
            {
                return;
            }

            if(m_CommodityCodes.Count == MAX_CODES)
            {
                throw new InvalidOperationException("Maximum number of commodity codes have been reached");
            }
            m_CommodityCodes.Add(commodityCode);
        }

        internal void BuildSegment(StringBuilder message)
        {
            // With no codes nothing is written, not even the tag.
            if(m_CommodityCodes.Count == 0)
            {
                return;
            }

            message.Append("HTS");
            const string elementDelimiter = "/";
            // Only the first code follows the tag, and each code ends its own line, so codes A and
            // B give "HTS/A", newline, "/B", newline.
            foreach (var commodityCode in m_CommodityCodes)
            {
                message.Append(elementDelimiter);
                message.Append(commodityCode);
                message.Append(Environment.NewLine);
            }
        }
    }
}
