 /*
  * Builds a LOC segment string from an airport code and a shed code, which are upper-cased when
  * assigned and checked against three-character patterns before building. The segment joins fixed
  * literal values with separators taken from the character set passed to the constructor, and is
  * only produced when both codes are present.
  */
 using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    /// <summary>
    /// This class represents the LOC segment for the CUKFSR message.
    /// </summary>
    [Serializable]
    public class CukfsrLocSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Both fields hold either null or an upper-cased value, because the property setters
        /// convert on every assignment.
        /// </summary>
        private string m_Airport;
        private string m_ShedCode;

        /// <summary>
        /// Airport code.
        /// </summary>
        [ValidRegex(@"^[A-Za-z]{3}$", true)]
        public string Airport { get { return m_Airport; } set { m_Airport = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Shed code.
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{3}$", true)]
        public string ShedCode { get { return m_ShedCode; } set { m_ShedCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// The character set supplies the IS1, IS3 and IS4 separators used by BuildSegment.
        /// </summary>
        internal CukfsrLocSegment(IEdiCharacterSet characterSet)
            : base(characterSet) { }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// </summary>
        /// <returns>The segment string that was built.</returns>
        public override string BuildSegment()
        {
            // Validation runs before the presence check, so both codes are validated even when the
            // segment is then left empty.
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();

            // If either code is null or empty, nothing is appended and the method returns an empty
            // string.
            if (!String.IsNullOrEmpty(Airport) && !String.IsNullOrEmpty(ShedCode))
            {
                segment.Append("LOC");
                segment.Append(CharacterSet.IS3);
                segment.Append("11");
                segment.Append(CharacterSet.IS1);
                segment.Append(Airport);
                segment.Append(CharacterSet.IS1);
                segment.Append("145");
                segment.Append(CharacterSet.IS1);
                segment.Append("3");
                segment.Append(CharacterSet.IS1);
                // Appending an empty value puts two IS1 separators next to each other, so ShedCode
                // keeps its position after the "3" component.
                segment.Append(string.Empty);
                segment.Append(CharacterSet.IS1);
                segment.Append(ShedCode);
                segment.Append(CharacterSet.IS1);
                segment.Append("129");
                segment.Append(CharacterSet.IS1);
                segment.Append("ZZZ");
                segment.Append(CharacterSet.IS4);
            }

            return segment.ToString();
        }

    }
}
