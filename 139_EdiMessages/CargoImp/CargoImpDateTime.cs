using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary> 
    /// This class represents the CargoImp date type as defined in the interface specification  
    /// in aviso: CargoImp message interfaces Revision 2.3. Refer specifications for further explanation
    /// of this type.
    /// </summary>
    [Serializable()]
    public class CargoImpDateTime
    {
        private string m_Day;
        [ValidRegexAttribute("^[0-9]{2}$", true)]
        public string Day
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

        private string m_Month;
        [ValidRegexAttribute("^[A-Za-z]{3}$", true)]
        public string Month
        {
            get { return m_Month; }
            set { m_Month = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_Time;        
        [ValidRegexAttribute("^([0-1][0-9]|[0-2][0-3])[0-5][0-9]$", true)]
        public string Time
        {
            get { return m_Time; }
            set { m_Time = value; }
        }

        public void SetFromDateTime(DateTime dateToSet)
        {
            Day = dateToSet.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');

            Month = string.Format(CultureInfo.InvariantCulture, "{0:MMM}", dateToSet);

            Time = dateToSet.TimeOfDay.Hours.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + dateToSet.TimeOfDay.Minutes.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
        }

        public string BuildDateWithOptionalTime()
        {
            PropertyValidator.Validate(this);

            StringBuilder dateBuilder = new StringBuilder();
            dateBuilder.Append(m_Day);
            dateBuilder.Append(m_Month);
            if (!string.IsNullOrEmpty(m_Time))
            {
                dateBuilder.Append(m_Time);
            }

            return dateBuilder.ToString();
        }

        public string BuildDateTime()
        {
            PropertyValidator.Validate(this);

            return m_Day + m_Month + m_Time;
        }

        public string BuildDate()
        {
            PropertyValidator.Validate(this);

            return m_Day + m_Month;
        }

        /// <summary>
        /// Parses the date.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        /// <param name="startPosition">The start position.</param>
        /// <returns>number of characters used in parsing</returns>
        public int ParseDate(string lineToParse, int startPosition)
        {
            if (string.IsNullOrEmpty(lineToParse))
            {
                throw new ArgumentException(lineToParse);
            }

            if (startPosition > Int32.MaxValue)
            {
                throw new OverflowException(Resources.InvalidArgumentPassed);
            }

            m_Day = lineToParse.Substring(startPosition, 2);
            m_Month = lineToParse.Substring(startPosition + 2, 3);

            return 5;
        }

        /// <summary>
        /// Parses the date with optional time.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        /// <param name="startPosition">The start position.</param>
        /// <returns>number of characters used in parsing</returns>
        public int ParseDateWithOptionalTime(string lineToParse, int startPosition)
        {
            if (string.IsNullOrEmpty(lineToParse))
            {
                throw new ArgumentException(lineToParse);
            }

            // number of characters used in parsing
            int numCharsUsed = 0;

            numCharsUsed += ParseDate(lineToParse, startPosition);

            // if the next char is not a number then don't try to parse the time.
            if (RegexLibrary.TestValid("^\\d+$", lineToParse.Substring(startPosition + numCharsUsed, 1)))
            {
                m_Time = lineToParse.Substring(startPosition + numCharsUsed, 4);
                numCharsUsed += 4;
            }

            return numCharsUsed;
        }
    }
}
