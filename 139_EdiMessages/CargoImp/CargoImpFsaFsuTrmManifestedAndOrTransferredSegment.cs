using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This section is used to specify which part of a Uld has been 
    /// unloaded at an intermediate stopover and is being forwarded 
    /// onwards or the complete Uld is both manifested and forwarded.
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuTrmManifestedAndOrTransferredSegment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirportOfTransfer;
        private string m_CarrierCode;

        [ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfTransfer
        {
            get
            {
                return m_AirportOfTransfer;
            }
            set
            {
                m_AirportOfTransfer = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[0-9A-Za-z]{2,3}$")]
        public string CarrierCode
        {
            get
            {
                return m_CarrierCode;
            }
            set
            {
                m_CarrierCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        internal CargoImpFsaFsuTrmManifestedAndOrTransferredSegment()
        {
        }

        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);
            PropertyValidator.Validate(m_WeightDetail);

            if (string.IsNullOrEmpty(m_WeightDetail.WeightCode) != string.IsNullOrEmpty(m_WeightDetail.Weight))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// Parses a consignment portion of a FSU Cargo-Imp string.
        /// </summary>
        /// <param name="lineToParse">The string to be parsed.</param>
        public override void ParseLine(string lineToParse)
        {
            if (lineToParse == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "lineToParse");
            }

            int position = lineToParse.IndexOf('/', 4);
            m_CarrierCode = lineToParse.Substring(4, position - 4);
            position++;
            int airportEnd = lineToParse.IndexOf('/', position);
            if (airportEnd < 0)
            {
                airportEnd = lineToParse.Length;
            }
            m_AirportOfTransfer = lineToParse.Substring(position, airportEnd - position);
            position = airportEnd + 1;
            position += ParsePiecesAndWeight(lineToParse, position);
        }

        /// <summary>
        /// Constructs a Cargo-Imp consignment segment.
        /// </summary>
        /// <returns>A Cargo-Imp consignment segment constructed from the consignment.</returns>
        public override string BuildLine()
        {
            StringBuilder consignmentLine = new StringBuilder();
            ValidateMandatoryFieldsExist();
            consignmentLine.Append("TRM");
            consignmentLine.Append("/");
            consignmentLine.Append(CarrierCode);
            consignmentLine.Append("/");
            consignmentLine.Append(AirportOfTransfer);
            consignmentLine.Append(BuildQuantityDetail());
            return consignmentLine.ToString();
        }
    }
}
