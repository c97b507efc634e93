/*
 * Parses an item tax line: a TAX segment with function qualifier 1, optionally followed by an MOA
 * segment with qualifier 161 that carries the revenue amount. The TAX part always gives the tax
 * type code. When enough parts exist, it also gives the method of payment, the tax rate identifier
 * and an override code from the rate composite. The MOA part is read only when the block splits
 * into exactly two segments; otherwise RevenueAmount stays 0. A wrong tag or qualifier raises
 * EdiMessageException.
 */
using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresItemTaxLineSegment : AbstractSegmentBase
    {
        private string m_TaxTypeCode;
        private string m_MethodOfPayment;
        private string m_TaxRateIdentifier;
        private string m_TaxTypeOverrideCode;
        private double m_RevenueAmount;

        public string TaxTypeCode
        {
            get { return m_TaxTypeCode; }
        }
        
        public string MethodOfPayment
        {
            get { return m_MethodOfPayment; }
        }

        public string TaxRateIdentifier
        {
            get { return m_TaxRateIdentifier; }
        }

        public string TaxTypeOverrideCode
        {
            get { return m_TaxTypeOverrideCode; }
        }

        public double RevenueAmount
        {
            get { return m_RevenueAmount; }
        }

        internal CusresItemTaxLineSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            //We split the data & assume that the message will only contain
            //TAX & MOA segments.
            string[] strSegments = EdiSplitter.SplitMessage(segment, CharacterSet);
            
            string[] taxSegment = EdiSplitter.SplitSegment(strSegments[0], CharacterSet);

            if (taxSegment[0].Trim() == "TAX" && taxSegment[1].Trim() == "1")
            {
                m_TaxTypeCode = taxSegment[2].Trim();

                if (taxSegment.Length > 3)
                {
                    m_MethodOfPayment = taxSegment[3].Trim();
                }

                // Part 5 is the tax rate composite, and part 4 is skipped. Component 0 of the
                // composite gives the rate identifier; component 4, when at least five components
                // exist, gives the override code.
                if (taxSegment.Length > 5)
                {
                    string[] strTaxRate = EdiSplitter.SplitElement(taxSegment[5], CharacterSet);

                    m_TaxRateIdentifier = strTaxRate[0].Trim();

                    if (strTaxRate.Length > 4)
                    {
                        m_TaxTypeOverrideCode = strTaxRate[4].Trim();
                    }
                }
            }
            else
            {
                throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
            }

            //The MOA segment with revenue values is optional
            if (strSegments.Length == 2)
            {
                string[] movSegment = EdiSplitter.SplitSegmentExact(strSegments[1], CharacterSet, 2);
                string[] strElement = EdiSplitter.SplitElementExact(movSegment[1], CharacterSet, 2);

                // Both the tag and the qualifier must match. A qualifier of 161 with amount 12.5
                // sets RevenueAmount to 12.5; any other qualifier throws.
                if (movSegment[0].Trim() == "MOA" && strElement[0].Trim() == "161")
                {
                    m_RevenueAmount = Convert.ToDouble(strElement[1].Trim(), CultureInfo.InvariantCulture);
                }
                else
                {
                    throw new EdiMessageException(CYRETIX.Sequoia.EdiMessages.Properties.Resources.MissingOrInvalidSegmentData);
                }
            }
        }
    }
}
