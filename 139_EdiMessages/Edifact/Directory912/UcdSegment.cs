/*
 * Reads one UCD segment from raw text into an element number, an optional component number and an
 * optional data error code. The text is split into elements, and the first must read UCD after
 * trimming. The second element is then split into components.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class UcdSegment : AbstractSegmentBase
    {
        private string m_ElementNumber;
        private string m_DataErrorCode;
        private string m_ComponentNumber;

        /// <summary>
        /// M n..4
        /// Position in error in segment as given in UNT-1058
        /// </summary>
        public string ElementNumber
        {
            get { return m_ElementNumber; }
            set { m_ElementNumber = value; }
        }
        /// <summary>
        /// M n..2
        /// Position in error in composite as given in UNT-1058
        /// </summary>
        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
            set { m_ComponentNumber = value; }
        }
        /// <summary>
        /// M an..3
        /// Code identifying the error type for element in error
        /// </summary>
        public string DataErrorCode
        {
            get { return m_DataErrorCode; }
            set { m_DataErrorCode = value; }
        }

        public UcdSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            // Element 0 is the tag, element 1 is the error position composite, and element 2 is
            // the optional error code.
            var segmentElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);
            if (segmentElements[0].Trim() == "UCD")
            {
                string[] s0085Components = EdiSplitter.SplitElementMinimum(segmentElements[1], CharacterSet, 1);
                m_ElementNumber = s0085Components[0];
                // The component number is taken only when the composite has exactly two
                // components. With three or more, it stays unset.
                if(s0085Components.Length == 2)
                {
                    m_ComponentNumber = s0085Components[1];
                }
                // Likewise, the error code is read only when there are exactly three elements. For
                // example, a composite of 12 and 3 followed by code 13 sets element 12, component
                // 3 and error code 13.
                if (segmentElements.Length == 3)
                {
                    m_DataErrorCode = segmentElements[2];
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
