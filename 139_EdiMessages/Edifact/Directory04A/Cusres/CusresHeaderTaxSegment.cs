/*
 * Parses a header tax block: a TAX segment followed by an MOA segment. It yields the tax type
 * code, an optional method of payment and the revenue as a double. The block is split into two
 * segments, and both tags must match or EdiMessageException is thrown. The constructor is public,
 * unlike those of the other segment classes here.
 */
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresHeaderTaxSegment : AbstractSegmentBase
    {
        private string m_TaxTypeCode;
        private string m_MethodOfPayment;
        private double m_Revenue;

        public string TaxTypeCode
        {
            get { return m_TaxTypeCode; }
        }
        
        public string MethodOfPayment
        {
            get { return m_MethodOfPayment; }
        }

        public double Revenue
        {
            get { return m_Revenue; }
        }

        public CusresHeaderTaxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            string[] strSegments = EdiSplitter.SplitMessageExact(segment, CharacterSet, 2);
            
            string[] taxSegment = EdiSplitter.SplitSegment(strSegments[0], CharacterSet);

            string[] movSegment = EdiSplitter.SplitSegmentExact(strSegments[1], CharacterSet, 2);

            if (taxSegment[0] == "TAX" && movSegment[0]=="MOA")
            {
                // Index 2 holds the tax type code. Index 3, the method of payment, is read only
                // when the TAX segment has that many parts; otherwise it stays null.
                m_TaxTypeCode = taxSegment[2].Trim();

                if (taxSegment.Length > 3)
                {
                    m_MethodOfPayment = taxSegment[3].Trim();
                }

                string[] strElement = EdiSplitter.SplitElementExact(movSegment[1], CharacterSet, 2);

                // The MOA qualifier in component 0 is not checked. The amount is parsed with the
                // invariant culture, so 1234.50 gives 1234.5 on any locale, and non-numeric text
                // throws FormatException.
                m_Revenue = Convert.ToDouble(strElement[1].Trim(), CultureInfo.InvariantCulture);
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }
        }

    }
}
