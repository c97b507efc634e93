using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class UcrSegment : AbstractSegmentBase
    {
        private string m_SegmentPosition;
        private string m_SegmentErrorCode;

        /// <summary>
        /// M n..6
        /// Erroneous segment position in UNH -> end of message
        /// </summary>
        public string SegmentPosition
        {
            get { return m_SegmentPosition; }
            set { m_SegmentPosition = value; }
        }
        /// <summary>
        /// M an3
        /// code identifying the error type for erroneous segment
        /// </summary>
        public string SegmentErrorCode
        {
            get { return m_SegmentErrorCode; }
            set { m_SegmentErrorCode = value; }
        }

        internal UcrSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }
        public override void ParseSegment(string segment)
        {
            var elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            m_SegmentPosition = elements[1];
            m_SegmentErrorCode = elements[2];
        }
        
    }
}
