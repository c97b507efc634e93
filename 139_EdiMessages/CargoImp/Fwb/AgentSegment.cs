/*
 * Writes the AGT segment of an FWB into a StringBuilder from the agent properties, always as
 * exactly three lines.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class AgentSegment
    {
        public string AccountNumber { get; set; }
        public string IataCargoAgentNumericCode { get; set; }
        public string IataCargoAgentCassAddress { get; set; }
        public string ParticipantIdentifier { get; set; }
        public string AgentName { get; set; }
        public string Place { get; set; }

        /// <summary>
        /// The first line is "AGT/account/numeric code", with the CASS address and participant
        /// identifier each added after a slash only when non-empty. "/name" and "/place" follow on
        /// their own lines. Empty required fields still keep their slash, so a missing account
        /// number gives "AGT//" followed by the numeric code.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append("AGT");
            message.Append("/");
            message.Append(AccountNumber);
            message.Append("/");
            message.Append(IataCargoAgentNumericCode);
            if (!string.IsNullOrEmpty(IataCargoAgentCassAddress))
            {
                message.Append("/");
                message.Append(IataCargoAgentCassAddress);
            }
            if (!string.IsNullOrEmpty(ParticipantIdentifier))
            {
                message.Append("/");
                message.Append(ParticipantIdentifier);
            }
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(AgentName);
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(Place);
            message.Append(Environment.NewLine);
        }
    }
}
