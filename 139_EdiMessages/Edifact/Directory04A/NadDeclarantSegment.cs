/*
 * Parses an inbound NAD segment with qualifier DT and keeps its third element, trimmed, as the
 * trader identifier.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class NadDeclarantSegment : AbstractSegmentBase
    {
        private string m_TraderIdentifier;

        public string TraderIdentifier
        {
            get { return m_TraderIdentifier; }
        }


        #region Constructor

        internal NadDeclarantSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion


        #region Public Methods

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The segment is split with an exact count of three elements.
            string[] nadElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

            // The tag is trimmed but DT must match exactly, without trimming; any other qualifier
            // throws the same error as a wrong tag.
            if (nadElements[0].Trim() == "NAD" && nadElements[1] == "DT")
            {
                m_TraderIdentifier = nadElements[2].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }  
        }   

        #endregion
    }
}
