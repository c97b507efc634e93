/*
 * Emits one RFF reference segment with the AAQ qualifier carrying a container number, or nothing
 * when no number is set.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// RFF Segment - Container Number.
    /// Qualifier AAQ
    /// </summary>
    [System.Serializable]
    public class CusdecRffContainerNumberSegment 
        : AbstractSegmentBase
    {
        private string m_ContainerNumber = null;
        /// <summary>
        /// Container Number.
        /// Required using SPIRE ICD 1.36 (introduced in SSP v1.7.9)
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 17, true)]
        public string ContainerNumber
        {
            get { return CharacterSet.UnescapeString(m_ContainerNumber); }
            // The setter stores the escaped form, and that escaped text is what BuildSegment
            // writes. The attributes limit the value to between one and seventeen characters.
            set { m_ContainerNumber = CharacterSet.EscapeString(value); }
        }

        internal CusdecRffContainerNumberSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            // A null or empty number produces no segment.
            if (string.IsNullOrEmpty(m_ContainerNumber))
            {
                return string.Empty;
            }
            // The layout is RFF IS3 AAQ IS1 number IS4, with the qualifier and number joined as
            // components of one element.
            StringBuilder segment = new StringBuilder("RFF");
            segment.Append(CharacterSet.IS3);
            segment.Append("AAQ");
            //AAQ is container number
            segment.Append(CharacterSet.IS1);
            segment.Append(m_ContainerNumber);
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }
    }
}
