using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral
{
    /// <summary>
    /// The BGM segment contains mandatory information covering the type of document and the free text contained in the 
    /// message.
    /// The document/message name assigned is in accordance with the subset of data in the implemented message.
    /// E.g.: BGM+LJH960102_-------_18_-------_105_-------_238_-------_380_-------_TIMS_-------_TXT_-------_ZZZ'
    /// </summary>
    [Serializable]
    public class GenralBgmSegment : AbstractSegmentBase
    {
        private string m_DocumentNameCode;

        /// <summary>
        /// Gets the document/message name code.
        /// </summary>
        /// <value></value>
        public string DocumentNameCode
        {
            get
            {
                return m_DocumentNameCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenralBgmSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal GenralBgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire BGM message segment.
        /// </summary>
        /// <returns>A IS4 terminated segment string, populated with data from the
        /// properties of this class.</returns>
        public override string BuildSegment()
        {
            const string DOCUMENT_NAME = "TXT"; // The instructed value for a message containing free text such as these messages
            const string FORM_NUMBER = "ZZZ"; // The instructed value for a message containing free text such as these messages
            System.Text.StringBuilder segment = new System.Text.StringBuilder();
            segment.Append("BGM");
            segment.Append(CharacterSet.IS3);
            segment.Append(DOCUMENT_NAME);
            segment.Append(CharacterSet.IS1);
            segment.Append(FORM_NUMBER);
            segment.Append(CharacterSet.IS4);
            return segment.ToString();
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            m_DocumentNameCode = GetDocumentNameCode(segmentElements);
        }

        /// <summary>
        /// Parses the document name code that describes the content of the message
        /// </summary>
        /// <param name="elements">An EDI segment split in to it's elements.</param>
        /// <returns>The Document Name Code element.</returns>
        private string GetDocumentNameCode(string[] elements)
        {
            return EdiSplitter.SplitElement(elements[1], CharacterSet)[0].Trim();
        }

    }
}
