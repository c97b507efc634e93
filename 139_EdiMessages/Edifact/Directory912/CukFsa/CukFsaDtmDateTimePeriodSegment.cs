using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents data extracted from a UN/EDIFACT CUKFSA DTM Date/time/period segment.
    /// </summary>
    [Serializable]
    public class CukFsaDtmDateTimePeriodSegment : AbstractSegmentBase
    {
        private string m_DateTimePeriod;
        private string m_DateTimePeriodFormatQualifier;
        private string m_DateTimePeriodQualifier;

        /// <summary>
        /// Gets field 2380 Date or time or period text, component 2.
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
        /// Gets field 2005 Date or time or period qualifier, component 1.
        /// </summary>
        public string DateTimePeriodQualifier
        {
            get { return m_DateTimePeriodQualifier; }
        }

        internal CukFsaDtmDateTimePeriodSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the segment and populates the properties of this instance with the corresponding properties.
        /// </summary>
        /// <param name="segment">An array segment containing data.</param>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitSegmentExact(segment.Array[segment.Offset], CharacterSet, 2);

            ParseDateTimePeriod(elements);
        }

        private void ParseDateTimePeriod(string[] elements)
        {
            if (elements.Length > 1)
            {
                if (!string.IsNullOrEmpty(elements[1]))
                {
                    string[] dtmElements = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 3);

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
    }
}
