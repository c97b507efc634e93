/*
 * Parses a revenue amount from an MOA segment, optionally followed by one more segment that
 * supplies an exchange rate. ParseSegment splits the input into segments and checks that the first
 * is MOA; ExtractValues then reads qualifier, total and currency from its first element and, when
 * a second segment is present, the rate from that segment's fourth element.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;
    using System.Globalization;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresRevenueSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private double m_Total;
        private string m_Currency;
        private double m_ExchangeRate;

        public string Qualifier
        {
            get { return m_Qualifier; }
        }

        public double Total
        {
            get { return m_Total; }
        }

        public string Currency
        {
            get { return m_Currency; }
        }

        public double ExchangeRate
        {
            get { return m_ExchangeRate; }
        }

        internal CusresRevenueSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            // GBP is kept whenever the MOA gives no currency component or a blank one.
            m_Currency = "GBP";
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var segments = EdiSplitter.SplitMessage(segment, CharacterSet);

            // More than two segments is rejected, with this class named in the message.
            if (segments.Length > 2)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CusresRevenueSegment"));
            }

            var elements = EdiSplitter.SplitSegment(segments[0], CharacterSet);

            if (elements[0].Trim() == "MOA")
            {
                ExtractValues(segments, elements);
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void ExtractValues(string[] segments, string[] elements)
        {
            var info = EdiSplitter.SplitElement(elements[1], CharacterSet);

            m_Qualifier = info[0].Trim();

            // A blank amount leaves Total at 0; otherwise it is read with invariant culture, so
            // 1234.50 gives 1234.5 whatever the machine locale.
            if (!string.IsNullOrEmpty(info[1].Trim()))
            {
                m_Total = Convert.ToDouble(info[1].Trim(), CultureInfo.InvariantCulture);
            }

            if (info.Length > 2)
            {
                if (!string.IsNullOrEmpty(info[2].Trim()))
                {
                    m_Currency = info[2].Trim();
                }
            }

            // With only the MOA segment the exchange rate stays 0.
            if (segments.Length != 2)
            {
                return;
            }

            // The second segment must split into exactly four elements; its fourth, when not
            // blank, becomes the rate, read with invariant culture.
            var calcOfficeDeclarationSegment = EdiSplitter.SplitSegmentExact(segments[1], CharacterSet, 4);
            if (!string.IsNullOrEmpty(calcOfficeDeclarationSegment[3].Trim()))
            {
                m_ExchangeRate =
                    Convert.ToDouble(calcOfficeDeclarationSegment[3].Trim(), CultureInfo.InvariantCulture);
            }
        }
    }
}
