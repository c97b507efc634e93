/*
 * Builds the ULD number element as "/NU/" followed by type, serial number and owner code run
 * together with no separators. AAA, 12345 and XX give "/NU/AAA12345XX", and a null part is simply
 * left out.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class UldNumberElement
    {
        private readonly string m_Type;
        private readonly string m_SerialNumber;
        private readonly string m_OwnerCode;

        public UldNumberElement(string type, string serialNumber, string ownerCode)
        {
            m_Type = type;
            m_SerialNumber = serialNumber;
            m_OwnerCode = ownerCode;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("U");
            b.Append("/");
            b.Append(m_Type);
            b.Append(m_SerialNumber);
            b.Append(m_OwnerCode);
            return b.ToString();
        }
    }
}
