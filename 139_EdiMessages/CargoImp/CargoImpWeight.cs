using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.EdiMessages.Properties;
using CYRETIX.Sequoia.Common;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoImp piece and weight type as defined in the 
    /// CargoIMP Message Interface specification. Refer specifications for further explanation
    /// of this type.
    /// </summary>
    [Serializable()]
    public class CargoImpWeight
    {
        private string m_WeightCode;
        [ValidRegexAttribute("^[A-Z]?$", true)]
        public string WeightCode
        {
            get { return m_WeightCode; }
            set { m_WeightCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null; }
        }

        private string m_Weight;
        public string Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }

        internal CargoImpWeight() { }
        
        public virtual int ParseWeight(string segment, int startPosition)
        {
            if (segment == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "segment");
            }

            int charsUsed = 0;
            int checkLength = 0;
            Regex regex = new Regex("[KL](-?\\d{1,6}(\\.\\d)+|[0-9]{1,7})");

            // the weight field will only very rarely exceed 8 chars, so ignore
            // anything which falls outside of this constraint.
            if ((segment.Length - 8) > startPosition)
            {
                checkLength = 8;
            }
            else
            {
                checkLength = segment.Length - startPosition;
            }

            Match m = regex.Match(segment, startPosition, checkLength);
            if (m.Success)
            {
                WeightCode = m.ToString().Substring(0, 1);
                Weight = m.ToString().Substring(1);
                charsUsed = m.Length;
            }

            return charsUsed;
        }

        /// <summary>
        /// Builds the weight.
        /// </summary>
        public virtual string BuildWeight()
        {
            PropertyValidator.Validate(this);

            StringBuilder output = new StringBuilder();
            if (!string.IsNullOrEmpty(m_Weight) && !string.IsNullOrEmpty(m_WeightCode))
            {
                output.Append(WeightCode);
                output.Append(Weight);
            }

            return output.ToString();
        }
    }
}
