// Written for the build: the FWB NOM (nominated handling party) line that 186's FwbNomPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class NominatedHandlingPartySegment
    {
        public string Name { get; set; }
        public string Place { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (string.IsNullOrEmpty(Name))
            {
                return;
            }

            message.Append("NOM");
            message.Append("/");
            message.Append(Name);
            message.Append("/");
            message.Append(Place);
            message.Append(Environment.NewLine);
        }
    }
}
