/*
 * Reads one BGM segment string into eight string fields that are exposed through read-only
 * properties. ParseSegment takes the first entry of the given array segment and splits it into
 * elements with the message's character set. It then runs four element parsers in a fixed order:
 * document name, document number, date/time/period and reference. Each parser writes only its own
 * fields, and any that finds a malformed value throws EdiMessageException. Fields set by the
 * parsers that ran earlier keep their values.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents data extracted from a UN/EDIFACT CUKFSA Beginning of message segment.
    /// </summary>
    [Serializable]
    public class CukFsaBgmBeginningOfMessageSegment : AbstractSegmentBase
    {
        /// <summary>
        /// All eight fields start as null and only ParseSegment writes them; the optional ones stay
        /// null when their element or component is absent or empty.
        /// </summary>
        private string m_DocumentOrMessageName;
        private string m_DocumentNumber;
        private string m_DateTimePeriodQualifier;
        private string m_DateTimePeriod;
        private string m_DateTimePeriodFormatQualifier;
        private string m_ReferenceQualifier;
        private string m_ReferenceNumber;
        private string m_LineNumber;
        
        /// <summary>
        /// Gets field 1000 Document/Message name, component 4.
        /// </summary>
        public string DocumentOrMessageName
        {
            get { return m_DocumentOrMessageName; }
        }

        /// <summary>
        /// Gets field 1004 Document/message number.
        /// </summary>
        public string DocumentNumber
        {
            get { return m_DocumentNumber; }
        }

        /// <summary>
        /// Gets field 2005 Date or time or period qualifier, component 1.
        /// </summary>
        public string DateTimePeriodQualifier
        {
            get { return m_DateTimePeriodQualifier; }
        }

        /// <summary>
        /// Gets field 2380 Date or time or period at text, component 2.
        /// </summary>
        public string DateTimePeriod
        {
            get { return m_DateTimePeriod; }
        }

        /// <summary>
        /// Gets field 2379 Date or time or period format qualifier, component 3.
        /// </summary>
        public string DateTimePeriodFormatQualifier
        {
            get { return m_DateTimePeriodFormatQualifier; }
        }

        /// <summary>
        /// Gets field 1153 Reference qualifier, component 1.
        /// </summary>
        public string ReferenceQualifier
        {
            get { return m_ReferenceQualifier; }
        }

        /// <summary>
        /// Gets field 1154 Reference number, component 2.
        /// </summary>
        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
        }

        /// <summary>
        /// Gets field 1159 Line number, component 3.
        /// </summary>
        public string LineNumber
        {
            get { return m_LineNumber; }
        }

        /// <summary>
        /// Passes the character set to the base class, whose CharacterSet property the splitter
        /// calls below use; the instance stays empty until ParseSegment runs.
        /// </summary>
        internal CukFsaBgmBeginningOfMessageSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the segment and populates the properties of this instance with the corresponding properties.
        /// </summary>
        /// <param name="segment">An array segment containing data.</param>
        public void ParseSegment(ArraySegment<string> segment)
        {
            // Only the entry at segment.Offset is read, so a segment with Count greater than one
            // parses just its first string; an empty array segment or an empty first string is
            // rejected before splitting.
            if ((segment.Count == 0) || (string.IsNullOrEmpty(segment.Array[segment.Offset])))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            // The parsers below read elements by position from index 1 upward; index 0 is not read
            // here.
            string[] elements = EdiSplitter.SplitSegment(segment.Array[segment.Offset], CharacterSet);

            // Only the document number must be present; the other three parsers return without
            // changing anything when their element is missing or empty.
            ParseOptionalDocumentName(elements);
            ParseMandatoryDocumentNumber(elements);
            ParseDateTimePeriod(elements);
            ParseOptionalReference(elements);
        }
        
        private void ParseOptionalReference(string[] elements)
        {
            // Element 5 exists only when the split gives at least six entries; a shorter segment
            // leaves all three reference fields null.
            if (elements.Length > 5)
            {
                if (!string.IsNullOrEmpty(elements[5]))
                {
                    string[] refElements = EdiSplitter.SplitElement(elements[5], CharacterSet);
                    // A present reference element must start with a non-empty qualifier, while
                    // number and line are optional, so a reference holding only its qualifier
                    // leaves ReferenceNumber and LineNumber null.
                    if (refElements.Length < 1 || (string.IsNullOrEmpty(refElements[0])))
                    {
                        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "1153", "BGM"));
                    }
                    m_ReferenceQualifier = refElements[0];

                    if (refElements.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(refElements[1]))
                        {
                            m_ReferenceNumber = refElements[1];
                        }
                    }
                    if (refElements.Length > 2)
                    {
                        if (!string.IsNullOrEmpty(refElements[2]))
                        {
                            m_LineNumber = refElements[2];
                        }
                    }
                }
            }
        }
        private void ParseDateTimePeriod(string[] elements)
        {
            // The composite in element 3 is split into exactly three components, and all three
            // must be non-empty; a composite with qualifier, value and format fills the three
            // fields in that order, while one with an empty middle component throws.
            if (elements.Length > 3)
            {
                if (!string.IsNullOrEmpty(elements[3]))
                {
                    string[] dtmElements = EdiSplitter.SplitElementExact(elements[3], CharacterSet, 3);

                    if (string.IsNullOrEmpty(dtmElements[0]) || string.IsNullOrEmpty(dtmElements[1]) || string.IsNullOrEmpty(dtmElements[2]))
                    {
                        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "DOC"));   
                    }
                    m_DateTimePeriodQualifier = dtmElements[0];
                    m_DateTimePeriod = dtmElements[1];
                    m_DateTimePeriodFormatQualifier = dtmElements[2];
                }
            }
        }

        private void ParseMandatoryDocumentNumber(string[] elements)
        {
            // Length is checked first so that elements[2] is never indexed when the split has
            // fewer than three entries; an empty number is rejected as well.
            if ((elements.Length < 3) || (string.IsNullOrEmpty(elements[2])))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "1004", "BGM"));
            }
            m_DocumentNumber = elements[2];            
        }

        private void ParseOptionalDocumentName(string[] elements)
        {
            if (elements.Length > 1)
            {
                if (!string.IsNullOrEmpty(elements[1]))
                {
                    // The name comes from component index 3 of an exact four-way split, and the
                    // first three components are not kept; when element 1 is present, an empty
                    // fourth component throws.
                    string[] docNameElements = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 4);
                    if (string.IsNullOrEmpty(docNameElements[3]))
                    {
                        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "1000", "BGM"));
                    }
                    m_DocumentOrMessageName = docNameElements[3];
                }
            }
        }
    }
}
