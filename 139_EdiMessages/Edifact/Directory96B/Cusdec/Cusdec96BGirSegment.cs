/*
 * Builds and parses a GIR segment holding a one-digit qualifier, a quantity and an optional one-
 * or two-digit goods code, each checked by a regex attribute before building. BuildSegment and
 * ParseSegment use the same element positions, so a built segment reads back into the same fields.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    #region Cusdec96BGirSegment class

    /// <summary>
    /// 0145 General Indicator
    /// </summary>
    [Serializable]
    public class Cusdec96BGirSegment : AbstractSegmentBase
    {
        private string m_SensitiveQuantity;
        private string m_SensitiveGoodsCode;
        private string m_Qualifier;

        /// <summary>
        /// Accepts 1 to 11 digits with an optional dot and one to three decimals: "12.345" passes,
        /// while "12.3456" and ".5" fail.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,11}(\.[0-9][0-9]?[0-9]?)?$")]
        public string SensitiveQuantity
        {
            get { return m_SensitiveQuantity; }
            set { m_SensitiveQuantity = value; }
        }

        [ValidRegex(@"^[0-9]{1,2}$", true)]
        public string SensitiveGoodsCode
        {
            get { return m_SensitiveGoodsCode; }
            set { m_SensitiveGoodsCode = value; }
        }

        [ValidRegex(@"^[0-9]$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        public Cusdec96BGirSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // The goods code is the last element, so when it is empty its IS3 separator is left
            // out as well rather than ending the segment with an empty element.
            var sensitiveCode = string.Empty;
            if (!string.IsNullOrEmpty(m_SensitiveGoodsCode))
            {
                sensitiveCode = CharacterSet.IS3 + m_SensitiveGoodsCode;
            }

            return "GIR" + CharacterSet.IS3 + m_Qualifier + CharacterSet.IS3 + m_SensitiveQuantity + sensitiveCode + 
                CharacterSet.IS4;
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            // Index 0 holds the tag; indexes 1 and 2 are read without a length check, so the input
            // must carry the qualifier and quantity elements, and the code at index 3 is taken
            // only when present.
            var elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            
            m_Qualifier = elements[1];
            m_SensitiveQuantity = elements[2];
            if (elements.Length > 3)
            {
                m_SensitiveGoodsCode = elements[3];
            }
        }

        #endregion
    }

    #endregion
}
