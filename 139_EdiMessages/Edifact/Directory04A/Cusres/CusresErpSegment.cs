/*
 * Parses an ERP error group: one block holding ERP, ERC and FTX segments. ParseSegment first
 * checks that all three tags are present. It then splits the block into segments and dispatches
 * each one by its three-letter tag. ERC and FTX go to their own segment classes, which share this
 * character set; the ERP segment is parsed here into the element, component, segment tag and
 * segment number strings. Any other tag raises EdiMessageException.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresErpSegment : AbstractSegmentBase
    {
        private string m_ElementNumber;
        private string m_ComponentNumber;
        private string m_SegmentTag;
        private string m_SegmentNumber;
        private CusresErcSegment m_ErrorCode;
        private CusresFtxSegment m_ErrorText;

        public string ElementNumber
        {
            get { return m_ElementNumber; }
        }

        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
        }

        public string SegmentTag
        {
            get { return m_SegmentTag; }
        }

        public string SegmentNumber
        {
            get { return m_SegmentNumber; }
        }

        public CusresErcSegment ErrorCode
        {
            get { return m_ErrorCode; }
        }

        public CusresFtxSegment ErrorText
        {
            get { return m_ErrorText; }
        }

        internal CusresErpSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            if (!ValidCusresErpSegment(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
            
            string[] segments = EdiSplitter.SplitMessageExact(segment, CharacterSet, 3);

            foreach (string messageSegment in segments)
            {
                // Substring(0, 3) throws if a segment is shorter than three characters. If ERC or
                // FTX occurs twice, the later one replaces the earlier object.
                switch (messageSegment.Substring(0, 3))
                {
                    case "ERP":
                        ParseErpSegment(messageSegment);
                        break;
                    case "ERC":
                        m_ErrorCode = new CusresErcSegment(CharacterSet);
                        m_ErrorCode.ParseSegment(messageSegment);
                        break;
                    case "FTX":
                        m_ErrorText = new CusresFtxSegment(CharacterSet);
                        m_ErrorText.ParseSegment(messageSegment);
                        break;
                    default:
                        throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        /// <summary>
        /// Tests only that each of the three tags, followed by CharacterSet.IS3, occurs somewhere
        /// in the text; their order and count are not checked.
        /// </summary>
        private bool ValidCusresErpSegment(string segment)
        {
            return ((segment.Contains("ERP" + CharacterSet.IS3)) && (segment.Contains("ERC" + CharacterSet.IS3)) && (segment.Contains("FTX" + CharacterSet.IS3)));
        }

        private void ParseErpSegment(string errorSegment)
        {
            string[] strSegment = EdiSplitter.SplitSegmentExact(errorSegment, CharacterSet, 3);

            // When the second part is empty, ElementNumber and ComponentNumber stay null.
            // Otherwise its component 1 becomes the element number, and component 2, if present,
            // becomes the component number; component 0 is not read.
            if (!String.IsNullOrEmpty(strSegment[1]))
            {
                string[] strDataElement = EdiSplitter.SplitElementMinimum(strSegment[1], CharacterSet, 2);

                m_ElementNumber = strDataElement[1].Trim();

                if (strDataElement.Length > 2)
                {
                    m_ComponentNumber = strDataElement[2].Trim();
                }
            }
            // The third part holds the segment tag and the segment number as its first two
            // components.
            string[] strElement = EdiSplitter.SplitElementExact(strSegment[2], CharacterSet, 3);

            m_SegmentTag = strElement[0].Trim();
            m_SegmentNumber = strElement[1].Trim();
        }
    }
}
