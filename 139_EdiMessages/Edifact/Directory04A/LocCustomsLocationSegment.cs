/*
 * Parses an inbound LOC segment into its qualifier, the first component of the third element as
 * EpuNumber and, when a fourth element is present, that element as EpsIdentity. Any tag other than
 * LOC throws.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class LocCustomsLocationSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_Qualifier;
        private string m_EpuNumber;
        private string m_EpsIdentity;

        #endregion


        #region Properties

        public string Qualifier
        {
            get { return m_Qualifier; }
        }

        public string EpuNumber
        {
            get { return m_EpuNumber; }
        }

        public string EpsIdentity
        {
            get { return m_EpsIdentity; }
        }
                
        #endregion


        #region Constructor

        public LocCustomsLocationSegment(IEdiCharacterSet characterSet):base(characterSet)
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

            // At least three elements are asked for, so indexes 1 and 2 are readable; a fourth
            // element is optional.
            string[] locationElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
            
            // The tag is compared without trimming, while every stored value is trimmed.
            if (locationElements[0] == "LOC")
            {
                m_Qualifier = locationElements[1].Trim();

                // Only a count of exactly four sets EpsIdentity; with three elements it keeps its
                // previous value, null on a new instance.
                if (locationElements.Length == 4)
                {
                    m_EpsIdentity = locationElements[3].Trim();
                }

                // The third element is split with an exact count of three components, and only the
                // first is kept.
                string[] locationComponents = EdiSplitter.SplitElementExact(locationElements[2], CharacterSet, 3);
                m_EpuNumber = locationComponents[0].Trim();                
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }  
        }   

        #endregion
    }
}
