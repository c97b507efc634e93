/*
 * Builds the service code element as a slash followed by the single code character, with no letter
 * tag, so 'X' gives "/X".
 */
using System;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class ServiceCodeDetailsElement
    {
        private readonly char m_ServiceCode;

        public ServiceCodeDetailsElement(char serviceCode)
        {
            m_ServiceCode = serviceCode;
        }

        internal string BuildElement()
        {
            return "/" + m_ServiceCode;
        }
    }
}
