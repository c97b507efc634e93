/*
 * Reads a GEI segment and keeps one trimmed code. Empty input, or a tag other than GEI, raises
 * EdiMessageException; Code is null until parsing succeeds.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresGeiSegment : AbstractSegmentBase
    {
        private string m_Code;

        public string Code
        {
            get { return m_Code; }
        }

        internal CusresGeiSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] strSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

            if (strSegment[0].Trim() == "GEI")
            {
                // The code comes from the first component of the third part; the second part is
                // skipped and the other components are not read.
                string[] strElement = EdiSplitter.SplitElementExact(strSegment[2], CharacterSet, 3);

                m_Code = strElement[0].Trim();
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
