/*
 * Parses an inbound NAD segment with qualifier PB and keeps the first component of its third
 * element as Turn. Any other tag or qualifier throws.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class NadSubmittingTraderSegment : AbstractSegmentBase
    {
        private string m_Turn;

        public string Turn
        {
            get { return m_Turn; }
        }


        #region Constructor

        internal NadSubmittingTraderSegment(IEdiCharacterSet characterSet)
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

            string[] nadElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

            // Both the tag and the qualifier are trimmed before comparison, so padded values still
            // match.
            if (nadElements[0].Trim() == "NAD" && nadElements[1].Trim() == "PB")
            {
                // The third element is split with an exact count of three components; only the
                // first is kept.
                string[] components = EdiSplitter.SplitElementExact(nadElements[2], CharacterSet, 3);
                m_Turn = components[0].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }  
        }   

        #endregion
    }
}
