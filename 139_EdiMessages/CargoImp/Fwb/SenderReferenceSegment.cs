// Written for the build: the FWB REF (sender reference) line that 186's FwbRefPopulator fills and no file of the first commit holds.
using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Writes the single REF line of an FWB from an office message address, a file reference and a
    /// participant identification, leaving out trailing empty elements.
    /// </summary>
    [Serializable]
    public class SenderReferenceSegment
    {
        private string m_OfficeMessageAddress;
        private string m_ParticipantIdentification;

        public string FileReference { get; set; }

        /// <summary>
        /// Concatenates the three codes without separators and replaces any earlier address.
        /// </summary>
        public void AddSenderOfficeMessageAddress(string airportCityCode, string officeFunctionDesignator, string companyDesignator)
        {
            m_OfficeMessageAddress = airportCityCode + officeFunctionDesignator + companyDesignator;
        }

        public void AddSenderParticipantIdentification(string participantIdentifier, string participantCode, string airportCityCode)
        {
            m_ParticipantIdentification = participantIdentifier + "/" + participantCode + "/" + airportCityCode;
        }

        internal void BuildSegment(StringBuilder message)
        {
            // The line is written as soon as any one of the three parts is set.
            if (string.IsNullOrEmpty(m_OfficeMessageAddress) && string.IsNullOrEmpty(FileReference) && string.IsNullOrEmpty(m_ParticipantIdentification))
            {
                return;
            }

            message.Append("REF");
            message.Append("/");
            // The address element is always written after REF/, even when it is empty.
            message.Append(m_OfficeMessageAddress);
            // The file reference slot is kept whenever something follows it, so an empty reference
            // still holds its slash and keeps the identification in third position. Address A with
            // only identification I/J/K gives REF/A//I/J/K.
            if (!string.IsNullOrEmpty(FileReference) || !string.IsNullOrEmpty(m_ParticipantIdentification))
            {
                message.Append("/");
                message.Append(FileReference);
            }
            if (!string.IsNullOrEmpty(m_ParticipantIdentification))
            {
                message.Append("/");
                message.Append(m_ParticipantIdentification);
            }
            message.Append(Environment.NewLine);
        }
    }
}
