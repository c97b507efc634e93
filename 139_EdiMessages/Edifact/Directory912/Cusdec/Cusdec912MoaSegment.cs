 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the MOA segment in the CUSDEC 912 messages.
    /// </summary>
    [Serializable]
    public class Cusdec912MoaSegment : AbstractSegmentBase
    {
        private string m_IsoCurrencyCode;
        private string m_MonetaryAmount;

        [ValidRegex(@"^[A-Za-z]{3}$")]
        public string IsoCurrencyCode
        {
            get
            {
                return m_IsoCurrencyCode;
            }

            set
            {
                m_IsoCurrencyCode = value;
            }
        }

        [ValidRegex(@"^\d+$")]
        [ValidStringLength(1, 18)]
        public string MonetaryAmount
        {
            get
            {
                return m_MonetaryAmount;
            }

            set
            {
                m_MonetaryAmount = value;
            }
        }

        /// <summary>
        /// Constructor nhận đối tượng character set
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912MoaSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// [xây dựng chuỗi cho 1 MOA segment dựa trên giá trị của các propery]
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            return new StringBuilder("MOA")
                .Append(CharacterSet.IS3)
                .Append("14")
                .Append(CharacterSet.IS3)
                .Append(40)
                .Append(CharacterSet.IS1)
                .Append(m_MonetaryAmount)
                .Append(CharacterSet.IS1)
                .Append(m_IsoCurrencyCode)
                .Append(CharacterSet.IS1)
                .Append("1") 
                .Append(CharacterSet.IS4)
                .ToString();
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
