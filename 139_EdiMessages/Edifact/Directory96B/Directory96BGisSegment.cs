using CYRETIX.Common;
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// GIS Segment of the Directory96B message.
    /// </summary>
    [Serializable]
    public class Directory96BGisSegment: AbstractSegmentBase
    {
        private string m_ProcessingIndicator;
        private string m_CodeListQualifier;

        internal Directory96BGisSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

         /// <summary>
        /// Gets or sets the processing indicator of the message.
        /// </summary>
        [ValidRegex("^[0-9]$")]
        public string ProcessingIndicator
        {
            get { return m_ProcessingIndicator; }
            set { m_ProcessingIndicator = value; }
        }

        /// <summary>
        /// Gets or sets the code list qualifier.
        /// </summary>
        [ValidRegex("^[0-9][0-9]$|^[0-9][0-9][0-9]$")]
        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
            set { m_CodeListQualifier = value; }
        }

        /// <summary>
        /// Builds the Directory 96B GIS segment.
        /// </summary>
        /// <returns>The Directory 96B segment in the required format.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            return string.Concat(
                "GIS",
                CharacterSet.IS3.ToString(),
                m_ProcessingIndicator,
                CharacterSet.IS1.ToString(),
                m_CodeListQualifier,
                CharacterSet.IS4.ToString());
        }

        
        /// <summary>
        /// Parses the Directory96B GIS segment.
        /// </summary>
        /// <param name="segment">GIS segment of the Directory96B message to parse.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentParts = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] segmentData = EdiSplitter.SplitElementExact(segmentParts[1], CharacterSet, 2);

            m_ProcessingIndicator = segmentData[0];
            m_CodeListQualifier = segmentData[1];
        }
    }
}
