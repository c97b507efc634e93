/*
 * Parses a single COM line into up to two contact pairs, each made of a number and its channel
 * qualifier. ParseSegment reads only the first string of the array segment and splits it into
 * elements. It fills location one from element 1, which is required, and location two from element
 * 2 when that element is non-empty. Later elements are ignored, and before ParseSegment runs every
 * property returns null.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaComCommunicationContactSegment : AbstractSegmentBase
    {
        /// <summary>
        /// ParseMandatoryFields sets the two location one fields together. The location two fields
        /// stay null when element 2 is absent or empty.
        /// </summary>
        private string m_LocationOneCommunicationChannelQualifier;
        private string m_LocationOneCommunicationNumber;
        private string m_LocationTwoCommunicationChannelQualifier;
        private string m_LocationTwoCommunicationNumber;


        public string LocationOneCommunicationNumber
        {
            get { return m_LocationOneCommunicationNumber; }
        }

        public string LocationOneCommunicationChannelQualifier
        {
            get { return m_LocationOneCommunicationChannelQualifier; }
        }

        public string LocationTwoCommunicationChannelQualifier
        {
            get { return m_LocationTwoCommunicationChannelQualifier; }
        }

        public string LocationTwoCommunicationNumber
        {
            get { return m_LocationTwoCommunicationNumber; }
        }


        internal CukFsaComCommunicationContactSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }


        /// <summary>
        /// An empty segment or an empty first string throws before any splitting. Only the first
        /// string is parsed, even if the segment holds more. Mandatory fields are parsed first, so
        /// a bad element 1 throws before element 2 is examined.
        /// </summary>
        public void ParseSegment(ArraySegment<string> segment)
        {
            if (segment.Count == 0 || string.IsNullOrEmpty(segment.Array[segment.Offset]))
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            string[] elements = EdiSplitter.SplitSegment(segment.Array[segment.Offset], CharacterSet);

            ParseMandatoryFields(elements);
            ParseOptionalFields(elements);
        }

        private void ParseOptionalFields(string[] elements)
        {
            //Optional C076 - Communication location two
            if(elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                // Component 0 is stored as the number and component 1 as the qualifier. Both must
                // be non-empty, so an element 2 that is present but half filled throws instead of
                // being skipped.
                string[] components = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 2);

                if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]))
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment,
                                                                "C076", "COM"));

                m_LocationTwoCommunicationNumber = components[0];
                m_LocationTwoCommunicationChannelQualifier = components[1];
            }
        }

        private void ParseMandatoryFields(string[] elements)
        {
            //Mandatory C076 - Communication location one
            if(elements.Length < 2 || string.IsNullOrEmpty(elements[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment,
                                                                "C076", "COM"));

            string[] components = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 2);

            if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment,
                                                                "C076", "COM"));

            m_LocationOneCommunicationNumber = components[0];
            m_LocationOneCommunicationChannelQualifier = components[1];
        } 
    }
}
