 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the BGM segment in the CUSDEC 912 messages.
    /// </summary>
    [Serializable]
    public class Cusdec912BgmSegment : AbstractSegmentBase
    {
        private string m_MessageName;
        private string m_MasterAirWaybillNumber;
        private string m_HouseAirWaybillNumber;
        private string m_SplitNumber;

        /// <summary>
        /// Tên của message
        /// </summary>
        [ValidRegex(@"^[A-Za-z]{3}$")]
        public string MessageName
        {
            get
            {
                return m_MessageName;
            }

            set
            {
                m_MessageName = value;
            }
        }

        /// <summary>
        /// Số Air waybill
        /// </summary>
        [ValidRegex(@"^([A-Za-z]{3}|[0-9]{3})([0-9]{8})$")]
        public string MasterAirWaybillNumber
        {
            get
            {
                return m_MasterAirWaybillNumber;
            }

            set
            {
                m_MasterAirWaybillNumber = value;
            }
        }

        /// <summary>
        /// Số HouseWB
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{8}$", true)]
        public string HouseAirWaybillNumber
        {
            get
            {
                return m_HouseAirWaybillNumber;
            }

            set
            {
                m_HouseAirWaybillNumber = value;
            }
        }

        [ValidRegex(@"^[0-9]{2}$", true)]
        public string SplitNumber
        {
            get
            {
                return m_SplitNumber;
            }

            set
            {
                m_SplitNumber = value;
            }
        }

        /// <summary>
        /// Constructor nhận đối tượng character set
        /// </summary>
        /// <param name="characterSet"></param>
        internal Cusdec912BgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            ;
        }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// [từ giá trị  bên trong các property, tạo ra 1 segment BGM]
        /// </summary>
        /// <returns> The segment string that was built </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder("BGM")
                .Append(CharacterSet.IS3);

            segment.Append(m_MessageName);
            segment.Append(CharacterSet.IS3);

            segment.Append(m_MasterAirWaybillNumber);

            AddHouseOrSplit(segment);

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        private void AddHouseOrSplit(StringBuilder segment)
        {
            if (!string.IsNullOrEmpty(m_HouseAirWaybillNumber) || !string.IsNullOrEmpty(m_SplitNumber))
            {
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);
                segment.Append(CharacterSet.IS3);

                if (!string.IsNullOrEmpty(m_HouseAirWaybillNumber))
                {
                    segment.Append("HWB");
                    segment.Append(CharacterSet.IS1);
                    segment.Append(m_HouseAirWaybillNumber);
                }

                if (!string.IsNullOrEmpty(m_SplitNumber))
                {
                    if (string.IsNullOrEmpty(m_HouseAirWaybillNumber))
                    {
                        segment.Append("ACD");
                        segment.Append(CharacterSet.IS1);
                    }

                    segment.Append(CharacterSet.IS1);
                    segment.Append(m_SplitNumber);
                }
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
