/*
 * Reads an FTX segment whose first element is AAO and keeps its fifth part, the free text. The
 * text is trimmed but stored still escaped. The Text getter unescapes it through the character set
 * on each read.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresFtxSegment : AbstractSegmentBase
    {
        private string m_Text;

        public string Text
        {
            get { return CharacterSet.UnescapeString(m_Text); }
        }

        internal CusresFtxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] strSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);

            // Here the tag is compared without Trim, and any qualifier other than AAO is rejected.
            if (strSegment[0] == "FTX" && strSegment[1] == "AAO")
            {
                m_Text = strSegment[4].Trim();
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
