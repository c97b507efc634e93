/*
 * Reads a DTM segment into a qualifier and a date/time value. Both are kept as trimmed strings,
 * and the date is not converted. The getters return null until ParseSegment succeeds. Empty input,
 * or a segment with any other tag, raises EdiMessageException.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresDtmSegment : AbstractSegmentBase
    {
        private string m_DateTime;
        private string m_Qualifier;

        public string Qualifier
        {
            get { return m_Qualifier; }
        }
        
        public string DateTime
        {
            get { return m_DateTime; }
        }

        internal CusresDtmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (!String.IsNullOrEmpty(segment))
            {

                // The tag is in the first part and the composite date element is in the second.
                string[] strSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

                if (strSegment[0].Trim() == "DTM")
                {
                    string[] strElement = EdiSplitter.SplitElementExact(strSegment[1], CharacterSet, 3);

                    // Component 0 is the qualifier and component 1 is the raw date/time text; a
                    // third component is split off but not read here.
                    m_Qualifier = strElement[0].Trim();

                    m_DateTime = strElement[1].Trim();
                }
                else
                {
                    throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
