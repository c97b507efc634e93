/*
 * Builds the gross weight element as a slash, the weight code, then the weight in invariant
 * culture with its own scale, so 'K' and 100.5 give "/K100.5".
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class GrossWeightDetailsElement
    {
        private readonly char m_WeightCode;
        private readonly decimal m_Weight;

        public GrossWeightDetailsElement(char weightCode, decimal grossWeight)
        {
            m_WeightCode = weightCode;
            m_Weight = grossWeight;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            // No letter tag comes before the code; the weight code itself opens the element.
            b.Append(m_WeightCode);
            b.Append(m_Weight.ToString(CultureInfo.InvariantCulture));
            return b.ToString();
        }

    }
}
