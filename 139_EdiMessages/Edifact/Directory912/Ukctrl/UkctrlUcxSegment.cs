using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl
{
    [Serializable]
    public class UkctrlUcxSegment : AbstractSegmentBase
    {
        private string m_ActionCode;
        private string m_MessageErrorCode;

        /// <summary>
        /// Gets the code that describes the type of acknowledgement
        /// </summary>
        /// <value></value>
        public string ActionCode
        {
            get
            {
                return m_ActionCode;
            }
        }
        /// <summary>
        /// Gets the message error code.
        /// </summary>
        /// <value></value>
        public string MessageErrorCode
        {
            get
            {
                return m_MessageErrorCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UkctrlUcxSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal UkctrlUcxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            string[] arrElements = EdiSplitter.SplitSegment(segment, CharacterSet);
            if (arrElements.Length < 2)
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrorParsingX, "UCX"));
            }
            m_ActionCode = arrElements[1];
            if (arrElements.Length > 2)
            {
                m_MessageErrorCode = arrElements[2];
            }
        }

    }
}
