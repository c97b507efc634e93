/*
 * Builds a NAD segment that carries a single reference value, with the party code and responsible
 * agency code supplied at construction.
 */
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Extended version of NAD segment - includes TURN and sub-elements
    /// </summary>
    [System.Serializable]
    public class CusdecNadTurnSegment
        : AbstractSegmentBase
    {
        private string m_Turn = null;
        /// <summary>
        /// MRN
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{12}$", true)]
        public string Turn
        {
            get { return m_Turn; }
            set { m_Turn = value; }
        }

        private string m_PartyCode;
        private string m_ResponsibleAgencyCode;

        internal CusdecNadTurnSegment(IEdiCharacterSet characterSet, string partyCode, string responsibleAgencyCode)
            : base(characterSet)
        {
            m_PartyCode = partyCode;
            m_ResponsibleAgencyCode = responsibleAgencyCode;
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            // Without a Turn value, the segment is omitted and an empty string is returned.
            if (string.IsNullOrEmpty(m_Turn))
            {
                return string.Empty;
            }

            // The regex limits the Turn to exactly twelve letters or digits. It is followed by two
            // IS1 separators, which leave an empty component before the agency code.
            return "NAD" + CharacterSet.IS3 + m_PartyCode + CharacterSet.IS3
                + m_Turn + CharacterSet.IS1 + CharacterSet.IS1
                + m_ResponsibleAgencyCode
                + CharacterSet.IS4;
        }
    }
}
