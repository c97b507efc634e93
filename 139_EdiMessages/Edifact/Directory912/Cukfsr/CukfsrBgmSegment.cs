 using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    /// <summary>
    /// This class represents the BGM segment for the CUKFSR message.
    /// </summary>
    [Serializable]
    public class CukfsrBgmSegment : AbstractSegmentBase
    {

        
        private string m_AirlinePrefix = String.Empty;
        private string m_AirWaybillNumber = String.Empty;
        private string m_HouseAirWaybillNumber = String.Empty;
        private string m_SplitNumber = String.Empty;
        private string m_ResponseRequiredIndicator = "FSA";

        /// <summary>
        /// Airline prefix.
        /// </summary>
        [ValidRegex(@"^([A-Za-z]{3}|[0-9]{3})$")]
        public string AirlinePrefix { get { return m_AirlinePrefix; } set { m_AirlinePrefix = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Airline waybill number.
        /// </summary>
        [ValidRegex(@"^[0-9]{8}$")]
        public string AirWaybillNumber { get { return m_AirWaybillNumber; } set { m_AirWaybillNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// House airwaybill number.
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{8}$", true)]
        public string HouseAirWaybillNumber { get { return m_HouseAirWaybillNumber; } set { m_HouseAirWaybillNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Split number.
        /// </summary>
        [ValidRegex(@"^[0-9]{2}$", true)]
        public string SplitNumber { get { return m_SplitNumber; } set { m_SplitNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Indication of response required.
        /// </summary>
        [ValidRegex(@"^[A-Za-z]{3}$")]
        public string ResponseRequiredIndicator { get { return m_ResponseRequiredIndicator; } set { m_ResponseRequiredIndicator = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); } }

        internal CukfsrBgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet) { }

        /// <summary>
        /// This method constructs the segment string based on the values of its properties.
        /// </summary>
        /// <returns>The segment string that was built.</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();

            if (!String.IsNullOrEmpty(AirlinePrefix) && !String.IsNullOrEmpty(AirWaybillNumber))
            {
                BuildAirWaybillDetailsSection(ref segment);
                BuildExtendedDetailsSection(ref segment);
                BuildResponseRequiredSection(ref segment);
            }

            return segment.ToString();
        }

        /// <summary>
        /// Builds the air waybill details section of the segment.
        /// </summary>
        /// <param name="segment">The segment buffer for the section.</param>
        private void BuildAirWaybillDetailsSection(ref StringBuilder segment)
        {
            segment.Append("BGM");
            segment.Append(CharacterSet.IS3);
            segment.Append(String.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(AirlinePrefix + AirWaybillNumber);
            segment.Append(CharacterSet.IS3);
            segment.Append(String.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS3);
        }

        /// <summary>
        /// Builds the extended details section of the segment.
        /// </summary>
        /// <param name="segment">The segment buffer for the section.</param>
        private void BuildExtendedDetailsSection(ref StringBuilder segment)
        {
            if (!string.IsNullOrEmpty(HouseAirWaybillNumber))
            {
                BuildHouseDetailsSection(ref segment);
                return;
            }

            BuildSplitBasicDetailsSection(ref segment);
        }

        /// <summary>
        /// Builds the house details section of the segment.
        /// </summary>
        /// <param name="segment">The segment buffer for the section.</param>
        private void BuildHouseDetailsSection(ref StringBuilder segment)
        {
            segment.Append("HWB");
            segment.Append(CharacterSet.IS1);
            segment.Append(HouseAirWaybillNumber);

            if (!string.IsNullOrEmpty(SplitNumber))
            {
                segment.Append(CharacterSet.IS1);
                segment.Append(SplitNumber);
            }
        }

        /// <summary>
        /// Builds the split basic details section of the segment.
        /// </summary>
        /// <param name="segment">The segment buffer for the section.</param>
        private void BuildSplitBasicDetailsSection(ref StringBuilder segment)
        {
            if (!String.IsNullOrEmpty(SplitNumber))
            {
                segment.Append("ACD");
                segment.Append(CharacterSet.IS1);
                segment.Append(String.Empty);
                segment.Append(CharacterSet.IS1);
                segment.Append(SplitNumber);
            }
        }

        /// <summary>
        /// Builds the response required section of the segment.
        /// </summary>
        /// <param name="segment">The segment buffer for the section.</param>
        private void BuildResponseRequiredSection(ref StringBuilder segment)
        {
            segment.Append(CharacterSet.IS3);
            segment.Append(String.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(ResponseRequiredIndicator);
            segment.Append(CharacterSet.IS4);
        }
    }
}
