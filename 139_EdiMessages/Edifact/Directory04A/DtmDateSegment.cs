/*
 * Builds an outbound DTM date segment from a function code and a format code fixed at
 * construction, plus a date assigned through the validated Date property. When no date is set,
 * BuildSegment returns an empty string, so the segment is simply left out of the message.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class DtmDateSegment : AbstractSegmentBase
    {
        private string m_Date;
        private string m_FunctionCode;
        private string m_FormatCode;

        /// <summary>
        /// Accepts eight digits such as 20040615: a year whose second digit is 0 and third is 0 to
        /// 5, then a two-digit month and day.
        /// </summary>
        [ValidRegex("^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))$")]
        public string Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                // Null or empty skips the regex, so the date can be cleared, after which
                // BuildSegment writes nothing.
                if (!string.IsNullOrEmpty(value))
                {
                    RegexLibrary.AssertValid("^[2-9]0[0-5][0-9]((0[0-9])|(1[0-2]))(([0-2][0-9])|(3[0-1]))$", value,
                                             string.Format(CultureInfo.InvariantCulture, Resources.XCannotAssignedToPropertyY, value, "DtmSegment.DateTime"));
                }

                m_Date = value;
            }
        }

        internal DtmDateSegment(IEdiCharacterSet characterSet, string functionCode, string formatCode)
            : base(characterSet)
        {
            m_FunctionCode = functionCode;
            m_FormatCode = formatCode;
        }

        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(m_Date))
            {
                return string.Empty;
            }

            PropertyValidator.Validate(this);

            // Output shape: DTM, then IS3, then the function code, date and format code separated
            // by IS1, closed by IS4.
            StringBuilder sb = new StringBuilder("DTM");
            sb.Append(CharacterSet.IS3);

            sb.Append(m_FunctionCode);

            sb.Append(CharacterSet.IS1);
            sb.Append(m_Date);

            sb.Append(CharacterSet.IS1);
            sb.Append(m_FormatCode);

            sb.Append(CharacterSet.IS4);

            return sb.ToString();
        }
    }
}
