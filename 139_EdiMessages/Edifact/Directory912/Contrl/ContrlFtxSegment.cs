using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL FTX Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlFtxSegment : AbstractSegmentBase
    {
        private string m_ErrorText;

        /// <summary>
        /// Gets the error text.
        /// </summary>
        /// <value>The error text.</value>
        public string ErrorText
        {
            get { return m_ErrorText; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlFtxSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        public ContrlFtxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            var splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);
            if (splitSegment[1].Trim() == "AAA")
            {
                var splitElement = EdiSplitter.SplitElementMinimum(splitSegment[4], CharacterSet, 1);
                m_ErrorText = string.Empty;
                foreach (string textElement in splitElement)
                {
                    m_ErrorText += textElement + Environment.NewLine;
                }
                m_ErrorText = m_ErrorText.TrimEnd(Environment.NewLine.ToCharArray());
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
