 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the RFF segment in the CUSDEC 912 messages.
    /// </summary>
    [Serializable]
    public class Cusdec912RffSegment : AbstractSegmentBase
    {
        private string m_AirwaybillNumber;
        private string m_ReferenceNumber;

        /// <summary>
        /// Số vận đơn
        /// </summary>
        [ValidRegex(@"^[A-Z0-9]{9,11}$", true)]
        public string AirWaybillNumber
        {
            get
            {
                return m_AirwaybillNumber;
            }

            set
            {
                m_AirwaybillNumber = value;
            }
        }

        /// <summary>
        /// Số tờ khai
        /// </summary>
        [ValidRegex(@"^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ReferenceNumber
        {
            get
            {
                return m_ReferenceNumber;
            }

            set
            {
                m_ReferenceNumber = value;
            }
        }

        /// <summary>
        /// Condensed to this form  Cusdec912RffSegment segment = new Cusdec912RffSegment(characterset)
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912RffSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// [tạo ra 1 rrf segment dạng nguyên bản]
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();

            if (!string.IsNullOrEmpty(m_AirwaybillNumber))
            {
                segment.Append("RFF");
                segment.Append(CharacterSet.IS3);
                segment.Append("740");
                segment.Append(CharacterSet.IS1);
                segment.Append(m_AirwaybillNumber);
                segment.Append(CharacterSet.IS4);
            }

            if (!string.IsNullOrEmpty(m_ReferenceNumber))
            {
                segment.Append("RFF");
                segment.Append(CharacterSet.IS3);
                segment.Append("ABE");
                segment.Append(CharacterSet.IS1);
                segment.Append(m_ReferenceNumber);
                segment.Append(CharacterSet.IS4);
            }

            return segment.ToString();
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
