/*
 * Holds up to three free-text entries under a line identifier supplied by the caller, and writes
 * them one per line with the identifier only before the first entry. The identifier also words the
 * overflow message: SSR selects one label, and any other value selects the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class ServiceInformationSegment
    {
        private readonly string m_LineIdentifier;
        private readonly IList<string> m_SegmentDataList = new List<string>();

        public ServiceInformationSegment(string qualifier)
        {
             m_LineIdentifier = qualifier;
        }

        public void Add(string information)
        {
            Check.ArgumentNotNullString(information, "information");
            if(m_SegmentDataList.Count == 3)
            {
                throw new InvalidOperationException(string.Format("Cannot exceeed 3 {0}", (m_LineIdentifier.Equals("SSR")) ? "Special Service Requests" : "Other Service Information"));
            }
            m_SegmentDataList.Add(information);
        }

        internal void BuildSegment(StringBuilder message)
        {
            if(!m_SegmentDataList.Any())
            {
                return;
            }

            message.Append(m_LineIdentifier);
            const string elementDelimiter = "/";
            // Entries X and Y under SSR give "SSR/X", a newline, "/Y" and a newline; nothing at
            // all is written when there are no entries.
            foreach (var serviceInformation in m_SegmentDataList)
            {
                message.Append(elementDelimiter);
                message.Append(serviceInformation);
                message.Append(Environment.NewLine);
            }
        }
    }
}
