/*
 * Parses an inbound DOC segment to pull out the trader's own reference. The segment is rejected
 * unless its tag is DOC, its first element is exactly 960 and it has no more than three elements.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class DocSegment : AbstractSegmentBase
    {
        private string m_TraderOwnReference;

        public string TraderOwnReference
        {
            get { return m_TraderOwnReference; }
        }

        public DocSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // At least two elements are asked for, so indexes 0 and 1 can be read below; the tag
            // and the 960 qualifier are then compared without trimming.
            string[] dataElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            if (dataElements[0] != "DOC")
            {
                throw new EdiMessageException("Invalid Document Header");
            }

            if (dataElements.Length > 3)
            {
                throw new EdiMessageException("Too many elements");
            }

            if (dataElements[1] != "960")
            {
                throw new EdiMessageException("Invalid number of elements");
            }
           
            // The reference is optional: with only two elements TraderOwnReference keeps its
            // previous value, which is null on a new instance.
            if (dataElements[0].Trim() == "DOC" && dataElements.Length >= 3)
            {
                m_TraderOwnReference = dataElements[2].Trim();   
            }
        }
    }
}
