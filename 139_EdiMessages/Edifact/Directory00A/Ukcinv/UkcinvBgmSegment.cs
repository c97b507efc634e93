using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    /// <summary>
    /// BGM segment of the UKCINV message.
    /// </summary>
    [Serializable]
    public class UkcinvBgmSegment : AbstractSegmentBase
    {
        private string m_MessageCode;

        /// <summary>
        /// Gets or sets the message code to send to the recipient.
        /// </summary>
        /// <remarks>
        /// The code will be converted to uppercase.
        /// </remarks>
        [ValidRegex("^[a-zA-Z0-9]{3}$")]
        public string MessageCode
        {
            get { return m_MessageCode; }
            set { m_MessageCode = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Creates an instance of the UKCINVBgmSegment class using the supplied character set.
        /// </summary>
        /// <remarks>The BGM segment contains header information about the message.</remarks>
        /// <param name="characterSet">The character set to use when
        /// building and parsing edi messages.</param>
        /// <param name="messageCode">The message code to use in building the BGM segment.</param>
        internal UkcinvBgmSegment(IEdiCharacterSet characterSet, string messageCode)
            : base(characterSet)
        {
            m_MessageCode = messageCode;
        }

        /// <summary>
        /// Parses the UKCINV segment.
        /// </summary>
        /// <param name="segment">BGM segment of the UKCINV message to parse.</param>
        public override void ParseSegment(string segment)
        {
            string[] segmentParts = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] segmentData = EdiSplitter.SplitElementExact(segmentParts[1], CharacterSet, 3);

            m_MessageCode = segmentData[0];
        }

        /// <summary>
        /// Builds the UKCINV segment for the class in the required format.
        /// </summary>
        /// <returns>UKCINV segment of the message.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            var segment = new StringBuilder();

            // BGM Segment beginning
            segment.Append("BGM");

            // Add seperator
            segment.Append(CharacterSet.IS3);

            // Add Message Code
            segment.Append(MessageCode);

            // Add seperator and Type
            segment.Append(CharacterSet.IS1);
            segment.Append("105");

            // Add seperator and qualifier
            segment.Append(CharacterSet.IS1);
            segment.Append("109");

            // Add seperator
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }
    }
}
