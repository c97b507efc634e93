// Written for the build: the FWB SPH (special handling codes) line that 186's FwbSphPopulator fills and no file of the first commit holds.
using System;
using System.Collections.Generic;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class SpecialHandlingDetailsSegment
    {
        private readonly IList<string> m_SpecialHandlingCodes = new List<string>();

        public void AddSpecialHandlingCode(string specialHandlingCode)
        {
            Check.ArgumentNotNullString(specialHandlingCode, "specialHandlingCode");
            m_SpecialHandlingCodes.Add(specialHandlingCode);
        }

        internal void BuildSegment(StringBuilder message)
        {
            if (m_SpecialHandlingCodes.Count == 0)
            {
                return;
            }

            message.Append("SPH");
            foreach (var specialHandlingCode in m_SpecialHandlingCodes)
            {
                message.Append("/");
                message.Append(specialHandlingCode);
            }
            message.Append(Environment.NewLine);
        }
    }
}
