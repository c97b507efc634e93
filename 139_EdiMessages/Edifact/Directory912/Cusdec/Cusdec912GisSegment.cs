 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents an GIS segment of the CUSDEC 912 messages. 
    /// </summary>
    [Serializable]
    public class Cusdec912GisSegment : AbstractSegmentBase
    {
        private string m_ProcessingIndicator;

        [ValidRegex(@"^LIC$")]
        public string ProcessingIndicator
        {
            get
            {
                return m_ProcessingIndicator;
            }

            set
            {
                m_ProcessingIndicator = value;
            }
        }

        /// <summary>
        /// Constructor nhận đối tượng character set
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912GisSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }


        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// [từ các giá trị của property, xây dựng chuỗi ký tự cho tạo ra 1 GIS segment]
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            return new StringBuilder("GIS")
                .Append(CharacterSet.IS3)
                .Append(ProcessingIndicator)
                .Append(CharacterSet.IS1)
                .Append(109)
                .Append(CharacterSet.IS1)
                .Append("ZZZ")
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
