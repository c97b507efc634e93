/*
 * Builds a GEI segment with the TRK qualifier holding a one-letter reports-required value, and
 * emits nothing when that value is empty.
 */
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;

    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class UkcinvGeiReportsRequiredSegment : AbstractSegmentBase
    {
        private string m_ReportsRequired;

        [ValidRegex("^[a-zA-Z]$", true)]
        public string ReportsRequired
        {
            get { return m_ReportsRequired; }
            // Null stays null. Any other value is upper-cased with the invariant culture, so a
            // lower-case letter such as y is stored as Y.
            set { m_ReportsRequired = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal UkcinvGeiReportsRequiredSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #region Overrides

        /// <summary>
        /// After PropertyValidator runs, the output is GEI, TRK and the value joined by IS3 and
        /// ended by IS4. A null or empty value yields an empty string.
        /// </summary>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder returnSegment = new StringBuilder();

            if (!string.IsNullOrEmpty(ReportsRequired))
            {
                returnSegment.Append("GEI");
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append("TRK"); // an..3
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append(ReportsRequired); // a
                returnSegment.Append(CharacterSet.IS4); // n
            }

            return returnSegment.ToString();
        }

        #endregion
    }
}
