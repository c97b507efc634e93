/*
 * Builds the country-of-origin element as "/NO/" followed by the country code as given, so XX
 * gives "/NO/XX", and a null code yields just "/NO/".
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class CountryOfOriginOfGoodsElement
    {
        private readonly string m_CountryCode;

        public CountryOfOriginOfGoodsElement(string countryCode)
        {
            m_CountryCode = countryCode;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("O");
            b.Append("/");
            b.Append(m_CountryCode);
            return b.ToString();
        }
    }
}
