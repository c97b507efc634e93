using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCD Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUcdSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUcdSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUcdSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {}

        private string m_ErrorCode;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }

        private string m_ElementNumber;

        /// <summary>
        /// Gets the element number.
        /// </summary>
        /// <value>The element number.</value>
        public string ElementNumber
        {
            get { return m_ElementNumber; }
        }

        private string m_ComponentNumber;

        /// <summary>
        /// Gets the component number.
        /// </summary>
        /// <value>The component number.</value>
        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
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
            var splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            if (splitSegment[0] == "UCD")
            {
                m_ErrorCode = splitSegment[1].Trim();
                var splitElement = EdiSplitter.SplitElement(splitSegment[2], CharacterSet);
                m_ElementNumber = splitElement[0].Trim();
                if (splitElement.Length > 1)
                {
                    m_ComponentNumber = splitElement[1].Trim();
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
