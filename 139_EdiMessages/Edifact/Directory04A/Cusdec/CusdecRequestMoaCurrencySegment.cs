/*
 * Builds an outgoing MOA segment that carries only a currency code, under a qualifier fixed at
 * construction, with the amount component left empty.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class CusdecMoaCurrencySegment : AbstractSegmentBase
    {
        /// <summary>
        /// M - Transaction currency
        /// N - Local currency
        /// </summary>
        private readonly string m_SegmentQualifier;

        private string m_Currency;

        /// <summary>
        /// ISO 4217 3-alpha currency code
        /// </summary>
        [ValidRegex(@"^[A-Za-z]{3}$", true)]
        public string Currency
        {
            get { return m_Currency; }
            set { m_Currency = value; }
        }

        public CusdecMoaCurrencySegment(IEdiCharacterSet characterSet, string qualifierCode) : base(characterSet)
        {
            m_SegmentQualifier = qualifierCode;
        }

        public override string BuildSegment()
        {
            // Currency is checked against its three-letter pattern before anything is built.
            PropertyValidator.Validate(this);

            // With no currency the whole segment is dropped rather than written with an empty
            // code.
            if (string.IsNullOrEmpty(Currency))
            {
                return string.Empty;
            }

            // For qualifier M and currency EUR the output is MOA, IS3, M, IS1, an empty amount,
            // IS1, EUR, IS4.
            return "MOA" +
                   CharacterSet.IS3 +
                   m_SegmentQualifier +
                   CharacterSet.IS1 +
                   string.Empty +
                   CharacterSet.IS1 +
                   m_Currency +
                   CharacterSet.IS4;
        }
    }
}
