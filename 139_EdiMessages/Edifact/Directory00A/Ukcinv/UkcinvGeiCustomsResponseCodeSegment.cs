/*
 * Builds and parses a GEI segment with the CRC qualifier that carries a three-digit customs
 * response code. The ERS and EMR messages fill it at message level.
 */
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;

    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class UkcinvGeiCustomsResponseCodeSegment : AbstractSegmentBase
    {
        private string m_CustomsResponseCode;

        [ValidRegex("^[0-9]{3}$")]
        public string CustomsResponseCode
        {
            get { return m_CustomsResponseCode; }
            // Null is kept as null. Other values are upper-cased with the invariant culture, which
            // leaves a valid three-digit code unchanged.
            set { m_CustomsResponseCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal UkcinvGeiCustomsResponseCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #region Overrides

        /// <summary>
        /// PropertyValidator runs first. Then GEI, CRC and the code are written with IS3 separators
        /// and IS4 at the end. A null or empty code returns an empty string, so no segment is
        /// produced.
        /// </summary>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder returnSegment = new StringBuilder();

            if (!string.IsNullOrEmpty(CustomsResponseCode))
            {
                returnSegment.Append("GEI");
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append("CRC"); // an..3
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append(CustomsResponseCode); // an..3
                returnSegment.Append(CharacterSet.IS4); // n
            }

            return returnSegment.ToString();
        }

        /// <summary>
        /// Expects exactly three elements and stores the third straight into the field, skipping
        /// the setter, so parsed values are not upper-cased or matched against the regex here.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            string[] segmentDataElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            m_CustomsResponseCode = segmentDataElements[2];
        }

        #endregion
    }
}
