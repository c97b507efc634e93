/*
 * Builds the volume element as "/NV/" followed by the volume code and the amount fixed at two
 * decimals in invariant culture, so MC with 1.5 gives "/NV/MC1.50".
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class VolumeElement
    {
        private readonly string m_VolumeCode;
        private readonly decimal m_VolumeAmount;

        public VolumeElement(string volumeCode, decimal volumeAmount)
        {
            m_VolumeCode = volumeCode;
            m_VolumeAmount = volumeAmount;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("V");
            b.Append("/");
            b.Append(m_VolumeCode);
            b.Append(m_VolumeAmount.ToString("0.00", CultureInfo.InvariantCulture));
            return b.ToString();
        }
    }
}
