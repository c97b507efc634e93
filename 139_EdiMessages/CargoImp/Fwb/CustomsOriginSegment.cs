// Written for the build: the FWB COR (customs origin) line that 186's FwbCorPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class CustomsOriginSegment
    {
        public string CustomsOriginCode { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (string.IsNullOrEmpty(CustomsOriginCode))
            {
                return;
            }

            message.Append("COR");
            message.Append("/");
            message.Append(CustomsOriginCode);
            message.Append(Environment.NewLine);
        }
    }
}
