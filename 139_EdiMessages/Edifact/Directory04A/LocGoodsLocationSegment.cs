/*
 * Parses an inbound LOC segment of three elements and keeps the first component of its third
 * element as Code. The qualifier in the second element is neither checked nor stored.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class LocGoodsLocationSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_Code;

        #endregion


        #region Properties

        public string Code
        {
            get { return m_Code; }
        }

        #endregion


        #region Constructor

        public LocGoodsLocationSegment(IEdiCharacterSet characterSet)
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

            // Unlike the customs-location parser, this uses the exact-count split with three, so
            // no optional fourth element is read here.
            string[] locationElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            
            if (locationElements[0].Trim() == "LOC")
            {                
                // The third element is split with an exact count of three components; the other
                // two are discarded.
                string[] locationComponents = EdiSplitter.SplitElementExact(locationElements[2], CharacterSet, 3);
                m_Code = locationComponents[0].Trim();                
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }  
        }   

        #endregion
    }
}
