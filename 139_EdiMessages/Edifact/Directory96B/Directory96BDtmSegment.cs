using CYRETIX.Common;
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// DTM segment of the Directory96B Message.
    /// </summary>
    [Serializable]
    public class Directory96BDtmSegment: AbstractSegmentBase
    {
        private string m_DateTimeQualifier;
        private string m_DateTimePeriod;

        internal Directory96BDtmSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

         /// <summary>
        /// Gets or sets the qualifier type for the date time group.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{3}$")]
        public string DateTimeQualifier
        {
            get { return m_DateTimeQualifier; }
            set { m_DateTimeQualifier = value; }
        }

        /// <summary>
        /// Gets or sets the date time group.
        /// </summary>
        [ValidRegex("^[0-9]{1,8}$")]
        public string DateTimePeriod
        {
            get { return m_DateTimePeriod; }
            set { m_DateTimePeriod = value; }
        }

        /// <summary>
        /// Builds the Directory 96B DTM segment.
        /// </summary>
        /// <returns>The Directory 96B segment in the required format.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            return string.Concat(
                "DTM",
                CharacterSet.IS3.ToString(),
                m_DateTimeQualifier,
                CharacterSet.IS1.ToString(),
                m_DateTimePeriod,
                CharacterSet.IS4.ToString());
        }

         /// <summary>
        /// Parses the Directory96B DTM segment.
        /// </summary>
        /// <param name="segment">DTM segment of the Directory96B message to parse.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentParts = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] dateFields = EdiSplitter.SplitElementExact(segmentParts[1], CharacterSet, 2);

            m_DateTimeQualifier = dateFields[0];
            m_DateTimePeriod = dateFields[1];
        }

       
        /// <summary>
        /// Sets the dtm composite element using the supplied datetime object.
        /// </summary>
        /// <param name="dateToSet">The date to set this element as. Only the Year, Month and Day properties
        /// of this object are used to populate the domain object.</param>
        public void SetFromDateTime(DateTime dateToSet)
        {
            m_DateTimePeriod = dateToSet.Year.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                               dateToSet.Month.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0') +
                               dateToSet.Day.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0');
        }
    }
}
