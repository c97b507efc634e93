/*
 * Parses one UCD segment into a syntax error code and a position, which is an element number with
 * an optional component number. Values are set only through ParseSegment, and the properties have
 * no setters.
 */
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    [Serializable]
    public class Contrl96BUcdSegment : AbstractSegmentBase
    {
        /// <summary>
        /// These fields stay null until ParseSegment runs, and ComponentPosition can stay null
        /// afterwards.
        /// </summary>
        private string m_ComponentPosition;
        private string m_ElementPositionInSegment;
        private string m_SyntaxErrorCode;

        /// <summary>
        /// Code indicating a syntax error when using EDIFACT syntax. Refer to Part 5, Chapter 5 (Response Codes) of the Trade Data Interchange Directory for full list of values.
        /// </summary>
        /// <remarks>an3</remarks>
        public string SyntaxErrorCode
        {
            get { return m_SyntaxErrorCode; }
        }

        /// <summary>
        /// Element position within segment.
        /// </summary>
        /// <remarks>an 4</remarks>
        public string ElementPositionInSegment
        {
            get { return m_ElementPositionInSegment; }
        }

        /// <summary>
        /// Component position within element.
        /// </summary>
        /// <remarks>an 2</remarks>
        public string ComponentPosition
        {
            get { return m_ComponentPosition; }
        }

        internal Contrl96BUcdSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {}

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            // The count of 3 covers the tag plus the two elements read below, and elements[0]
            // holds the tag.
            string[] elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            if (elements[0] != "UCD")
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            ParseElement0085(elements[1]);
            ParseElementS011(elements[2]);
        }

        private void ParseElement0085(string element)
        {
            // Element 0085 is mandatory, so an empty value throws instead of leaving the code
            // null.
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.XComponentIsInvalidForYSegment,
                                                            "0085", "UCD"));
            m_SyntaxErrorCode = element;
        }

        private void ParseElementS011(string element)
        {
            // S011 is mandatory here, unlike in UCM, where an empty S011 is skipped.
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.XComponentIsInvalidForYSegment,
                                                            "S011", "UCD"));
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);
            // One or two components are accepted. Components 3 and 1 set element position 3 and
            // component position 1, while a lone 3 leaves ComponentPosition null.
            if (components.Length < 1 || components.Length > 2)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.XComponentIsInvalidForYSegment,
                                                            "S011", "UCD"));
            m_ElementPositionInSegment = components[0];
            if (components.Length == 2)
                m_ComponentPosition = components[1];
        }

    }
}
