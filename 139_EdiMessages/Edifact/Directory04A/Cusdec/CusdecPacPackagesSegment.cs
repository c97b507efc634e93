using System;
using System.Linq;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// PAC Segment - Package
    /// </summary>
    [System.Serializable]
    public class CusdecPacPackagesSegment
        : AbstractSegmentBase
    {
        private string m_Count = null;
        /// <summary>
        /// Number of packages. 
        /// </summary>
        [ValidRegex(@"^[0-9]{1,5}$", true)]
        public string Count
        {
            get { return m_Count; }
            set { m_Count = value; }
        }

        private string m_Kind;
        /// <summary>
        /// Kind of packages (using 4224).
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9][A-Za-z0-9]$")]
        public string Kind
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }

        private string m_Marks;
        /// <summary>
        /// Shipping marks i.e description of goods in packages. 
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 42)]
        public string Marks
        {
            get { return m_Marks; }
            set { m_Marks = CharacterSet.EscapeString(value); }
        }

        internal CusdecPacPackagesSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(m_Kind))
            {
                return string.Empty;
            }

            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            string segment = "PAC" + CharacterSet.IS3 + m_Count + CharacterSet.IS3 + CharacterSet.IS3 + m_Kind + CharacterSet.IS4;

            if (!string.IsNullOrEmpty(m_Marks))
            {
                // 44879 The PCI segment will breaks when Marks are greater than 35 characters. 
                // This wont look pretty but will let us escape the format exception.

                if (m_Marks.Length > 35)
                {
                    // Split the marks from the PAC segment into 2. Because we cant go over 35 in the PCI segment.
                    var firstMarks = m_Marks.Substring(0, 35);
                    var remainingMarks = m_Marks.Substring(35);

                    // Build the segment up with the remaining Marks
                    segment += "PCI" + CharacterSet.IS3 + CharacterSet.IS3 + firstMarks + CharacterSet.IS1 + remainingMarks + CharacterSet.IS4;
                }
                else
                {
                    // Build the segment normally.
                    segment += "PCI" + CharacterSet.IS3 + CharacterSet.IS3 + m_Marks + CharacterSet.IS4;
                }
            }

            return segment;
        }
    }
}
