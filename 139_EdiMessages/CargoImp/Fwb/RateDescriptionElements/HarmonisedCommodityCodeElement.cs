/*
 * Builds the harmonised commodity code element as "/NH/" followed by the code as given, so a null
 * code yields "/NH/" alone.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class HarmonisedCommodityCodeElement
    {
        private readonly string m_CommodityCode;

        public HarmonisedCommodityCodeElement(string commodityCode)
        {
            m_CommodityCode = commodityCode;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("H");
            b.Append("/");
            b.Append(m_CommodityCode);
            return b.ToString();
        }
    }
}
