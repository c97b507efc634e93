/*
 * Reads an MOA segment into a trimmed qualifier and a numeric total. Empty input, or any tag other
 * than MOA, raises EdiMessageException; the tag comparison is exact, without Trim.
 */
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresItemRevenueSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private double m_Total;

        public string Qualifier
        {
            get { return m_Qualifier; }
        }
        
        public double Total
        {
            get { return m_Total; }
        }

        internal CusresItemRevenueSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] strSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

            if (strSegment[0] == "MOA")
            {
                // The composite element splits into the qualifier and the amount; any qualifier
                // value is accepted.
                string[] strElement = EdiSplitter.SplitElementExact(strSegment[1], CharacterSet, 2);

                m_Qualifier = strElement[0].Trim();

                // The invariant culture makes the period the decimal mark, so 250.75 parses as
                // 250.75 on any locale. Text that is not a number throws FormatException rather
                // than EdiMessageException.
                m_Total = Convert.ToDouble(strElement[1].Trim(), CultureInfo.InvariantCulture);
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
