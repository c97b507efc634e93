 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the TDT segment in the CUSDEC 912 messages.
    /// </summary>
    [Serializable]
    public class Cusdec912TdtSegment : AbstractSegmentBase
    {
        private string m_ModeOfTransport;
        private string m_CarrierCode;

        [ValidRegex(@"^[0-9]{2}$")]
        public string ModeOfTransport
        {
            get
            {
                return m_ModeOfTransport;
            }

            set
            {
                m_ModeOfTransport = value;
            }
        }

        [ValidRegex(@"^[0-9A-Za-z]{2,3}$", true)]
        public string CarrierCode
        {
            get
            {
                return m_CarrierCode;
            }

            set
            {
                m_CarrierCode = value;
            }
        }

        /// <summary>
        /// Constructor nhận đối tượng character set
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912TdtSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            StringBuilder segment = new StringBuilder("TDT")
                .Append(CharacterSet.IS3)
                .Append("12")
                .Append(CharacterSet.IS3);

            segment.Append(CharacterSet.IS3);
            segment.Append(m_ModeOfTransport);
            AddCarrierCode(segment);

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        private void AddCarrierCode(StringBuilder segment)
        {
            if (!string.IsNullOrEmpty(m_CarrierCode))
            {
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                segment.Append(m_CarrierCode);
                segment.Append(CharacterSet.IS1);
                segment.Append("172");
                segment.Append(CharacterSet.IS1);
                segment.Append(3);
            }
        }

        /// <summary>
        /// This method parses the segment string and populates it properties.
        /// </summary>
        /// <param name="segment"> The segment string </param>
        public override void ParseSegment(string segment)
        {
            base.ParseSegment(segment);
        }
    }
}
