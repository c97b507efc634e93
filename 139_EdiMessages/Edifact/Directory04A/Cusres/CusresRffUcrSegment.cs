/*
 * Parses an incoming RFF segment carrying a unique consignment reference, under qualifier ABO with
 * an optional part or under UCN with the number alone. Both values are stored as parsed and
 * unescaped when read.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresRffUcrSegment : AbstractSegmentBase
    {
        private string m_Number;
        private string m_Part;

        public string Part
        {
            get { return CharacterSet.UnescapeString(m_Part); }
        }

        public string Number
        {
            get { return CharacterSet.UnescapeString(m_Number); }
        }

        internal CusresRffUcrSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var parameters=EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            // At least two components are requested, qualifier and number.
            var elements = EdiSplitter.SplitElementMinimum(parameters[1], CharacterSet, 2);

            if (elements[0].Trim() == "ABO")
            {
                m_Number = elements[1].Trim();

                // A third component becomes the part; any further components are ignored.
                if (elements.Length > 2)
                {
                    m_Part = elements[2].Trim();
                }
            }
            else if (elements[0].Trim() == "UCN" && elements.Length == 2)
            {
                // UCN is accepted only with exactly two components, so Part stays null for it and
                // a UCN carrying a part falls through and is rejected.
                m_Number = elements[1].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
