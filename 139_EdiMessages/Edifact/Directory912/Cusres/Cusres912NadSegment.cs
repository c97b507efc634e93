using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// NAD - The purpose of the NAD segment is to give names and addresses.
    /// </summary>
    [Serializable]
    public class Cusres912NadSegment : AbstractSegmentBase
    {
        private string m_AgentCode;
        private string m_AgentName;
        private string m_TelephoneNumber;

        /// <summary>
        /// Gets the freight forwarder code.
        /// </summary>
        /// <value></value>
        public string AgentCode
        {
            get
            {
                return m_AgentCode;
            }
        }
        /// <summary>
        /// Gets the freight forwarder name.
        /// </summary>
        /// <value></value>
        public string AgentName
        {
            get
            {
                return m_AgentName;
            }
        }

        /// <summary>
        /// Gets the freight forwarder telephone number.
        /// </summary>
        /// <value></value>
        public string TelephoneNumber
        {
            get
            {
                return m_TelephoneNumber;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912NadSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal Cusres912NadSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException("Empty segment string passed");
            }
            string[] elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 4);
            string[] subElements = EdiSplitter.SplitElement(elements[1], CharacterSet);
            if (elements[1] != "CB")
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment, "3035", "NAD"));
            }
            m_AgentCode = elements[2];
            subElements = EdiSplitter.SplitElement(elements[3], CharacterSet);
            m_AgentName = subElements[0];
            if (subElements.Length > 1)
            {
                m_TelephoneNumber = subElements[1];
            }
        }

        /// <summary>
        /// Builds the entire NAD element.
        /// </summary>
        /// <returns>The NAD element.</returns>
        public override string BuildSegment()
        {
            return base.BuildSegment();
        }

    }
}
