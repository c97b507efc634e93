 using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    /// <summary>
    /// This class represents the COM segment for the CUKFSR message.
    /// </summary>
    [Serializable]
    public class CukfsrComSegment : AbstractSegmentBase
    {
        private string m_RecipientId;

        /// <summary>
        /// Recipient EORI Number.
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,21}$", true)]
        public string RecipientId
        {
            get { return m_RecipientId; }
            set { m_RecipientId = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal CukfsrComSegment(IEdiCharacterSet characterSet)
            : base(characterSet) { }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// </summary>
        /// <returns>The segment string that was built.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();

            if (!String.IsNullOrEmpty(RecipientId))
            {
                segment.Append("COM");
                segment.Append(CharacterSet.IS3);
                segment.Append(RecipientId);
                segment.Append(CharacterSet.IS1);
                segment.Append("EI");
                segment.Append(CharacterSet.IS4);
            }

            return segment.ToString();
        }

    }
}
