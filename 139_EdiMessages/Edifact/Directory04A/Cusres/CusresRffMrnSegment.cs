/*
 * Parses an incoming RFF segment with qualifier AAE into a reference number, kept as received
 * after trimming and unescaped only when Number is read.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresRffMrnSegment : AbstractSegmentBase
    {
        private string m_Number;
        public string Number
        {
            get { return CharacterSet.UnescapeString(m_Number); }
        }

        internal CusresRffMrnSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The segment must split into exactly two elements and its composite into exactly two
            // components, qualifier then number.
            var parameters=EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            var elements = EdiSplitter.SplitElementExact(parameters[1], CharacterSet, 2);

            if (elements[0].Trim() == "AAE")
            {
                m_Number = elements[1].Trim();
            }
            else
            {
                // A qualifier other than AAE is rejected with the same exception as empty input.
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

    }
}
