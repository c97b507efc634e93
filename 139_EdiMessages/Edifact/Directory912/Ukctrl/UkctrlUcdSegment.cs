/*
 * Reads one UCD group of a UK control response. The text is split into segments: the first is
 * parsed as UCD, and an optional second one is parsed as FTX into a nested free text object. From
 * the UCD segment it keeps the element number, which is required, and the component number and
 * data error code, which are optional. UkctrlUcrSegment builds the group text by joining a UCD
 * segment with the segments that follow it.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl
{
    [Serializable]
    public class UkctrlUcdSegment : AbstractSegmentBase
    {
        private string m_ElementNumber;
        private string m_DataErrorCode;
        private string m_ComponentNumber;
        private UkctrlFtxSegment m_FreeText;
        /// <summary>
        /// M n..4
        /// Position in error in segment as given in UNT-1058
        /// </summary>
        public string ElementNumber
        {
            get { return m_ElementNumber; }
        }
        /// <summary>
        /// M n..2
        /// Position in error in composite as given in UNT-1058
        /// </summary>
        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
        }
        /// <summary>
        /// M an..3
        /// Code identifying the error type for element in error
        /// </summary>
        public string DataErrorCode
        {
            get { return m_DataErrorCode; }
        }

        public UkctrlFtxSegment FreeText
        {
            get { return m_FreeText; }
        }

        internal UkctrlUcdSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            
        }

        public override void ParseSegment(string segment)
        {
            string[] elements = EdiSplitter.SplitMessage(segment, CharacterSet);
            // One or two segments are accepted. A UCD followed by more than one further segment is
            // rejected as a whole.
            if(elements.Length < 1 || elements.Length > 2 || string.IsNullOrEmpty(elements[0]))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            ParseUcdSegment(elements[0]);
            // The FTX is parsed only when present and non-empty; otherwise FreeText stays null.
            if (elements.Length == 2 && !string.IsNullOrEmpty(elements[1]))
            {
                ParseFtxSegment(elements[1]);
            }
        }

        private void ParseFtxSegment(string segment)
        {
            // A second FTX on the same object is refused, so calling ParseSegment twice with an
            // FTX each time throws on the second call.
            if (string.IsNullOrEmpty(segment) || m_FreeText != null)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, "FTX"));
            }
            UkctrlFtxSegment ftxSegment = new UkctrlFtxSegment(CharacterSet);
            // Assigned before parsing, so if FTX parsing throws, FreeText still refers to the
            // partly filled object.
            m_FreeText = ftxSegment;
            ftxSegment.ParseSegment(segment);
        }

        private void ParseUcdSegment(string segment)
        {
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            // Element 1 is the S011 composite. A missing or empty one is reported under S011.
            if (elements.Length < 2 || string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, UkctrlConstants.ComponentS011));
            }
            ParseS011Element(elements[1]);
            Parse0085Element(elements);
        }

        private void Parse0085Element(string[] elements)
        {
            // Element 2 is optional; when it is absent or empty, DataErrorCode stays null.
            if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                m_DataErrorCode = elements[2];
            }
        }

        private void ParseS011Element(string element)
        {
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);
            if (components.Length < 1 || string.IsNullOrEmpty(components[0]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                Resources.ErrorParsingX, UkctrlConstants.ComponentS011));
            }
            m_ElementNumber = components[0];
            // The component number is optional; only the element number at index 0 is required.
            if (components.Length > 1 && !string.IsNullOrEmpty(components[1]))
            {
                m_ComponentNumber = components[1];
            }
        }
    }
}
