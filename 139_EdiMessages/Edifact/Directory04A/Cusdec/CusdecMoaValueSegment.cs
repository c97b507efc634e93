/*
 * Produces a single MOA segment holding one amount, whose type qualifier is fixed when the segment
 * object is created.
 */
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// MOA Segment - Monetary Amount
    /// </summary>
    [System.Serializable]
    public class CusdecMoaValueSegment
        : AbstractSegmentBase
    {
        private string m_Value;
        /// <summary>
        /// Numeric representation of monetary amount.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,10}(\.[0-9][0-9]?)?$", true)]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        private string m_AmountTypeQualifier;

        internal CusdecMoaValueSegment(IEdiCharacterSet characterSet, string amountTypeQualifier)
            : base(characterSet)
        {
            m_AmountTypeQualifier = amountTypeQualifier;
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            // A null or empty amount suppresses the segment entirely.
            if (string.IsNullOrEmpty(m_Value))
            {
                return string.Empty;
            }

            // The layout is MOA IS3 qualifier IS1 amount IS4. The property regex allows up to ten
            // integer digits and two decimals, e.g. 1234.56.
            return "MOA" + CharacterSet.IS3
                + m_AmountTypeQualifier + CharacterSet.IS1
                + m_Value + CharacterSet.IS4;
        }
    }
}
