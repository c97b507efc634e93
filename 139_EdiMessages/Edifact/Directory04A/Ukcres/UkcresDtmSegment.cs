/*
 * Parses an inbound DTM segment and keeps its date/time value as AcceptanceDateTime. The value is
 * accepted only when its trimmed length is twelve characters, and a wrong tag or length throws.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
    [Serializable]
    public class UkcresDtmSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_AcceptanceDateTime;

        #endregion


        #region Properties

        public string AcceptanceDateTime
        {
            get { return m_AcceptanceDateTime; }
        }

        #endregion


        #region Constructor

        internal UkcresDtmSegment(IEdiCharacterSet characterSet)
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

            // The segment is split into exactly two elements, the tag and one composite.
            string[] dtmSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);            

            if (dtmSegment[0].Trim() == "DTM")
            {                
                // The composite is split into exactly three components; the middle one holds the
                // value, and the outer two are not checked.
                string[] elements = EdiSplitter.SplitElementExact(dtmSegment[1], CharacterSet, 3);

                // Length is the only check: twelve characters of any kind pass, such as
                // 200406151230, while an eight-character date such as 20040615 throws.
                if (elements[1].Trim().Length == 12)
                {
                    m_AcceptanceDateTime = elements[1].Trim();
                }
                else
                {
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }   

        #endregion
    }
}
