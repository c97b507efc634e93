/*
 * Parses one RFF line into a required reference qualifier and number, plus an optional three-part
 * date or time period. Only the first string of the array segment is read. Element 1 feeds
 * ParseMandatoryFields, element 2 feeds ParseDateTimePeriod when it is non-empty, and later
 * elements are ignored.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaRffReferenceSegment : AbstractSegmentBase
    {
        /// <summary>
        /// The three period fields are set together or not at all.
        /// </summary>
        private string m_DateTimePeriod;
        private string m_DateTimePeriodFormatQualifier;
        private string m_DateTimePeriodQualifier;
        private string m_ReferenceNumber;
        private string m_ReferenceQualifier;

        public string DateTimePeriod
        {
            get { return m_DateTimePeriod; }
        }

        public string DateTimePeriodFormatQualifier
        {
            get { return m_DateTimePeriodFormatQualifier; }
        }

        public string DateTimePeriodQualifier
        {
            get { return m_DateTimePeriodQualifier; }
        }

        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
        }

        public string ReferenceQualifier
        {
            get { return m_ReferenceQualifier; }
        }

        internal CukFsaRffReferenceSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// A line with fewer than two elements throws before either field parser runs. This lets
        /// ParseMandatoryFields index element 1 without its own length check.
        /// </summary>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            string[] elements = EdiSplitter.SplitSegment(segment.Array[segment.Offset], CharacterSet);

            if(elements.Length < 2)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            ParseMandatoryFields(elements);
            ParseDateTimePeriod(elements);
        }

        private void ParseMandatoryFields(string[] elements)
        {
            if (string.IsNullOrEmpty(elements[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C506", "RFF"));

            // Component 0 is the qualifier and component 1 is the number. Both must be non-empty
            // or the C506 error is thrown.
            string[] components = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 2);
       
            if(string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C506", "RFF"));
            
            m_ReferenceQualifier = components[0];
            m_ReferenceNumber = components[1];
        }

        private void ParseDateTimePeriod(string[] elements)
        {
            // An absent or empty element 2 leaves all three period fields null. A present element
            // 2 must have all three components filled, and they are stored as qualifier, period
            // and format qualifier in that order.
            if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                string[] components = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 3);
                
                if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]) || string.IsNullOrEmpty(components[2]))
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "DOC"));
                
                m_DateTimePeriodQualifier = components[0];
                m_DateTimePeriod = components[1];
                m_DateTimePeriodFormatQualifier = components[2];
            }
        }
    }
}
