/*
 * Builds a GEI segment with the OPT qualifier whose value is a single-letter master option, and
 * writes it only when that option is set.
 */
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;

    using CYRETIX.Sequoia.Common;

    [Serializable]
    public class UkcinvGeiMasterOptionSegment : AbstractSegmentBase
    {
        private string m_MasterOption;

        [ValidRegex("^[a-zA-Z]$", true)]
        public string MasterOption
        {
            get { return m_MasterOption; }
            // The regex accepts one letter of either case. The setter upper-cases it, so an input
            // of b is stored and written as B.
            set { m_MasterOption = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal UkcinvGeiMasterOptionSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #region Overrides

        /// <summary>
        /// Runs PropertyValidator and then writes GEI, OPT and the option, separated by IS3 and
        /// ended by IS4. A null or empty option returns an empty string.
        /// </summary>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder returnSegment = new StringBuilder();

            if (!string.IsNullOrEmpty(MasterOption))
            {
                returnSegment.Append("GEI");
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append("OPT"); // an..3
                returnSegment.Append(CharacterSet.IS3); // n
                returnSegment.Append(MasterOption); // an
                returnSegment.Append(CharacterSet.IS4); // n
            }

            return returnSegment.ToString();
        }

        #endregion
    }
}
