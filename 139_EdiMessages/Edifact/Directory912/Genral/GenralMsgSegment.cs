using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral
{
    /// <summary>
    /// The MSG segment identifies the type of message and its accuracy.
    /// It also contains a code identifying the implemented message type (MIG) version being used,
    /// and where this is needed, the message sub-type if one exists.
    /// E.g.: MSG++GENRAL:2____-------_960102_-------_1508:CCS-UK___'
    /// </summary>
    [Serializable]
    public class GenralMsgSegment : AbstractSegmentBase
    {
        private string m_OriginCode;

        /// <summary>
        /// Gets the CHIEF origin. All messages are addressed to 'CCS-UK' or 'CHIEF'.
        /// </summary>
        /// <value></value>
        public string OriginCode
        {
            get
            {
                return m_OriginCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenralMsgSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal GenralMsgSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the entire Specific MSG element.
        /// </summary>
        /// <returns>A IS4 terminated segment string, populated with data from the
        /// properties of this class.</returns>
        public override string BuildSegment()
        {
            const string OWNER = "USER";
            return "MSG" + CharacterSet.IS3.ToString() + OWNER + CharacterSet.IS4.ToString();
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            if (segmentElements[0] == "MSG")
            {
                if (segmentElements[1] == "CCS-UK" | segmentElements[1] == "CHIEF" | segmentElements[1] == "USER")
                {
                    m_OriginCode = segmentElements[1].Trim();
                    return;
                }
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }
            throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
        }
    }
}
