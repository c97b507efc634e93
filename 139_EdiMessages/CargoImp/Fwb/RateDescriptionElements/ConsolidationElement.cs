/*
 * Builds the consolidation description as "/NC/" followed by the text unchanged. As an
 * IDescriptionTypeElement it can fill a rate line's DescriptionType in place of a goods
 * description.
 */
using System;
using System.Text;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class ConsolidationElement : IDescriptionTypeElement
    {
        private readonly string m_NatureAndQuantityOfGoods;

        public string NatureAndQuantityOfGoods
        {
            get
            {
                return m_NatureAndQuantityOfGoods;
            }
        }

        public ConsolidationElement(string natureAndQuantityOfGoods)
        {
            m_NatureAndQuantityOfGoods = natureAndQuantityOfGoods;
        }

        public string BuildElement()
        {
            var b = new StringBuilder();
            b.Append("/");
            b.Append("N");
            b.Append("C");
            b.Append("/");
            // The text is appended as given, with no trimming or escaping, and a null text leaves
            // just "/NC/".
            b.Append(m_NatureAndQuantityOfGoods);
            return b.ToString();
        }
    }
}
