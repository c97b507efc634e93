/*
 * Writes the FWB line "ARD/" followed by FileReference into the StringBuilder, or writes nothing
 * when FileReference is null or empty.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class AgentReferenceDataSegment
    {
        public string FileReference { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if (string.IsNullOrEmpty(FileReference))
            {
                return;
            }

            message.Append("ARD");
            message.Append("/");
            message.Append(FileReference);
            message.Append(Environment.NewLine);
        }
    }
}
