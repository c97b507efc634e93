/*
 * Builds and parses the consignment detail of an FSU message. It contains an airline prefix and
 * waybill number, then an optional origin/destination pair, an optional quantity (description
 * code, pieces and weight from the base class) and, when the code is "P", a total description code
 * and total pieces. Parsing moves a position cursor through the string in that order, and building
 * writes the parts in the same order after validation. The setters upper-case their values, but
 * parsing writes the fields directly.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu
{
    [Serializable]
    public class FsuConsignment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirlinePrefix;
        private string m_AirWaybillNumber;
        private string m_OriginCode;
        private string m_DestinationCode;
        private string m_TotalPieces;
        private string m_TotalShipmentDescriptionCode;

        [ValidRegex("^([A-Za-z]{3}|[0-9]{3})$")]
        public string AirlinePrefix
        {
            get
            {
                return m_AirlinePrefix;
            }
            set
            {
                m_AirlinePrefix = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[0-9]{8}$")]
        public string AirWaybillNumber
        {
            get
            {
                return m_AirWaybillNumber;
            }
            set
            {
                m_AirWaybillNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string OriginCode
        {
            get
            {
                return m_OriginCode;
            }
            set
            {
                m_OriginCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string DestinationCode
        {
            get
            {
                return m_DestinationCode;
            }
            set
            {
                m_DestinationCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[0-9]{1,4}$", true)]
        public string TotalPieces
        {
            get
            {
                return m_TotalPieces;
            }
            set
            {
                m_TotalPieces = value;
            }
        }

        [ValidRegex("^T$|^M$|^E$|^C$|^P$", true)]
        public string TotalShipmentDescriptionCode
        {
            get
            {
                return m_TotalShipmentDescriptionCode;
            }
            set
            {
                m_TotalShipmentDescriptionCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        internal FsuConsignment()
        {
        }

        private void ParseConsignmentDetail(string segmentString)
        {
            int position = 0;
            // The prefix and number sit at fixed positions, "PPP-NNNNNNNN", so the cursor then
            // starts at 12.
            m_AirlinePrefix = segmentString.Substring(position, 3);
            m_AirWaybillNumber = segmentString.Substring(4, 8);

            position = 12;

            if (segmentString.Length > position)
            {
                // ParsePorts returns 6 or 0, and the extra 1 skips the "/" before the quantity;
                // for "123-12345678/T5" the cursor moves to 13, where the code "T" and pieces "5"
                // are read.
                position += ParsePorts(segmentString, position) + 1;
            }

            if (segmentString.Length > position)
            {
                position += ParsePiecesAndWeight(segmentString, position);
            }

            // Only a part shipment ("P") carries totals: a one-character total code followed by
            // the total pieces, read after the weight.
            if (segmentString.Length > position && ShipmentDescriptionCode == "P")
            {
                m_TotalShipmentDescriptionCode = segmentString.Substring(position, 1);
                position += 1;
                m_TotalPieces = CargoImpHelperFunctions.ParsePieces(segmentString, position);

            }
        }

        /// <summary>
        /// A letter at the cursor means ports are present, and the next six characters are then
        /// taken as two three-letter codes without further checks; the return value is 6 or 0.
        /// </summary>
        private int ParsePorts(string lineToParse, int startPosition)
        {
            int position = startPosition;

            if (lineToParse.Length > position && RegexLibrary.TestValid("^[a-zA-Z]*$", lineToParse.Substring(position, 1)))
            {
                m_OriginCode = lineToParse.Substring(position, 3);
                position += 3;
                m_DestinationCode = lineToParse.Substring(position, 3);
                position += 3;
            }

            return position - startPosition;
        }

        /// <summary>
        /// Besides the attribute checks, each pair must be both present or both absent: origin and
        /// destination, total pieces and total code, and description code and pieces.
        /// </summary>
        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);
            PropertyValidator.Validate(m_WeightDetail);

            if (!(string.IsNullOrEmpty(m_OriginCode) == string.IsNullOrEmpty(m_DestinationCode) &&
                  string.IsNullOrEmpty(m_TotalPieces) == string.IsNullOrEmpty(m_TotalShipmentDescriptionCode) &&
                  string.IsNullOrEmpty(m_ShipmentDescriptionCode) == string.IsNullOrEmpty(m_NumberOfPieces)))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private string BuildConsignmentDetail()
        {
            ValidateMandatoryFieldsExist();
            StringBuilder consignmentDetail = new StringBuilder();

            consignmentDetail.Append(GetMandatoryDetails());
            consignmentDetail.Append(GetOptionalDetails());

            return consignmentDetail.ToString();
        }

        /// <summary>
        /// The optional parts are written in the same order ParseConsignmentDetail reads them:
        /// ports, "/" with code and pieces, weight, then totals.
        /// </summary>
        private string GetOptionalDetails()
        {
            StringBuilder optionalDetails = new StringBuilder();
            optionalDetails.Append(GetOriginDestinationDetails());
            optionalDetails.Append(GetQuantityDetails());
            optionalDetails.Append(WeightDetail.BuildWeight());
            optionalDetails.Append(GetTotalShipmentDescriptionDetail());

            return optionalDetails.ToString();
        }

        private string GetMandatoryDetails()
        {
            StringBuilder mandatoryDetails = new StringBuilder();
            mandatoryDetails.Append(AirlinePrefix);
            mandatoryDetails.Append("-");
            mandatoryDetails.Append(AirWaybillNumber);

            return mandatoryDetails.ToString();
        }

        private string GetTotalShipmentDescriptionDetail()
        {
            StringBuilder totalShipmentDescriptionDetail = new StringBuilder();
            // Totals are written only for a "P" description code; for other codes any totals that
            // are set are left out of the output.
            if (!string.IsNullOrEmpty(m_ShipmentDescriptionCode) && m_ShipmentDescriptionCode == "P")
            {
                totalShipmentDescriptionDetail.Append(TotalShipmentDescriptionCode);
                totalShipmentDescriptionDetail.Append(TotalPieces);
            }

            return totalShipmentDescriptionDetail.ToString();
        }

        private string GetQuantityDetails()
        {
            StringBuilder quantityDetails = new StringBuilder();
            // Without a description code neither the "/" nor the piece count is written.
            if (!string.IsNullOrEmpty(ShipmentDescriptionCode))
            {
                quantityDetails.Append("/");
                quantityDetails.Append(ShipmentDescriptionCode);
                quantityDetails.Append(NumberOfPieces);
            }
            return quantityDetails.ToString();
        }

        private string GetOriginDestinationDetails()
        {
            StringBuilder originDestinationDetails = new StringBuilder();
            // Only OriginCode is tested here, which relies on validation having required
            // DestinationCode alongside it.
            if (!string.IsNullOrEmpty(OriginCode))
            {
                originDestinationDetails.Append(OriginCode);
                originDestinationDetails.Append(DestinationCode);
            }
            return originDestinationDetails.ToString();
        }

        /// <summary>
        /// Parses a consignment.
        /// </summary>
        /// <param name="consignmentDetail">The consignment detail string.</param>
        public void ParseConsignment(string consignmentDetail)
        {
            ParseConsignmentDetail(consignmentDetail);
        }

        /// <summary>
        /// Builds a consignment.
        /// </summary>
        /// <returns>The consignment.</returns>
        public string BuildConsignment()
        {
            return BuildConsignmentDetail();
        }
    }
}
