// Written for the build: the FWB OPI (other participant information) line that 186's FwbOpiPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Writes an OPI block of two or three text lines: the name, then the office message address
    /// with the file reference, then the participant identification when it is set. FwbMessage may
    /// hold several of these.
    /// </summary>
    [Serializable]
    public class OtherParticipantInformationSegment
    {
        /// <summary>
        /// Set only through the two Add methods below. Each call replaces the earlier value rather
        /// than adding to it.
        /// </summary>
        private string m_OfficeMessageAddress;
        private string m_ParticipantIdentification;

        public string Name { get; set; }
        public string FileReference { get; set; }

        public void AddOtherOfficeMessageAddress(string airportCityCode, string officeFunctionDesignator, string companyDesignator)
        {
            // Joined with no separator, so ABC, DE and FG give ABCDEFG.
            m_OfficeMessageAddress = airportCityCode + officeFunctionDesignator + companyDesignator;
        }

        public void AddOtherParticipantIdentification(string participantIdentifier, string participantCode, string airportCityCode)
        {
            // Joined with slashes, so X, Y and Z give X/Y/Z.
            m_ParticipantIdentification = participantIdentifier + "/" + participantCode + "/" + airportCityCode;
        }

        internal void BuildSegment(StringBuilder message)
        {
            // Name gates the whole block; without it, the address, file reference and
            // identification are dropped.
            if (string.IsNullOrEmpty(Name))
            {
                return;
            }

            message.Append("OPI");
            message.Append("/");
            message.Append(Name);
            message.Append(Environment.NewLine);
            // This second line is written whenever Name is set, so with no address and no file
            // reference it is just two slashes.
            message.Append("/");
            message.Append(m_OfficeMessageAddress);
            message.Append("/");
            message.Append(FileReference);
            message.Append(Environment.NewLine);
            if (!string.IsNullOrEmpty(m_ParticipantIdentification))
            {
                message.Append("/");
                message.Append(m_ParticipantIdentification);
                message.Append(Environment.NewLine);
            }
        }
    }
}
