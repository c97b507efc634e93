/*
 * Builds the goods description element as "/NG/" followed by the nature and quantity text
 * unchanged. As an IDescriptionTypeElement it fills a rate line's DescriptionType, the alternative
 * being ConsolidationElement.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class GoodsDescriptionElement : IDescriptionTypeElement
    {
        private readonly string m_NatureAndQuantityOfGoods;

        public string NatureAndQuantityOfGoods
        {
            get
            {
                return m_NatureAndQuantityOfGoods;
            }
        }

        public GoodsDescriptionElement(string natureAndQuantityOfGoods)
        {
            m_NatureAndQuantityOfGoods = natureAndQuantityOfGoods;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("G");
            b.Append("/");
            // A null text yields just "/NG/".
            b.Append(m_NatureAndQuantityOfGoods);
            return b.ToString();
        }
    }
}
