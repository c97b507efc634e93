using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCX Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUcxSegment : AbstractSegmentBase
    {
        private string m_ActionCode;

        /// <summary>
        /// Gets the action code.
        /// </summary>
        /// <value>The action code.</value>
        public string ActionCode
        {
            get { return m_ActionCode; }
        }

        private string m_ErrorCode;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUcxSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUcxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {}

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
            string[] splitSegment = EdiSplitter.SplitSegmentMinimum(segment,CharacterSet,2);
            if (splitSegment[0].Trim() == "UCX")
            {
                m_ActionCode = splitSegment[1].Trim();
                if (splitSegment.Length > 2)
                {
                    m_ErrorCode = splitSegment[2].Trim();
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
