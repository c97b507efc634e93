using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// MAN Manifested SEGMENT.
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuManManifestedSegment : CargoImpFsaFsuArrivalDepartureSegment
    {
        private string m_AirportOfDeparture;

        /// <summary>
        /// Airport of Manifest
        /// @example SYD 
        /// </summary>
        /// <value>The airport name or code.</value>
        [ValidRegex(@"^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfDeparture
        {
            get
            {
                return m_AirportOfDeparture;
            }

            set
            {
                m_AirportOfDeparture = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuManManifestedSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuManManifestedSegment() 
        {
        }

        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);
            PropertyValidator.Validate(WeightDetail);

            //Group A2: Quantity and Weight.
            if (string.IsNullOrEmpty(CarrierCode) || string.IsNullOrEmpty(FlightNumber) || 
                string.IsNullOrEmpty(DateTime.Day) || string.IsNullOrEmpty(DateTime.Month) ||
                string.IsNullOrEmpty(AirportOfDeparture) || string.IsNullOrEmpty(AirportOfArrival) ||
                string.IsNullOrEmpty(ShipmentDescriptionCode) || string.IsNullOrEmpty(NumberOfPieces))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            //Both such be these fields but not els.                         
            if (string.IsNullOrEmpty(WeightDetail.WeightCode) != string.IsNullOrEmpty(WeightDetail.Weight))
            {
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // If either field exists both must exist
            if (string.IsNullOrEmpty(DepartureTimeTypeIndicator) != string.IsNullOrEmpty(DepartureTime))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            //Group A12: Time Type Indicator and Time. If given then both Time Type Indicator and Time must be given                     
            if (string.IsNullOrEmpty(ArrivalTimeTypeIndicator) != string.IsNullOrEmpty(ArrivalTime))
            {                     
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// Builds the specific line type.
        /// </summary>
        /// <returns>The cargo IMP line string.</returns>
        public override string BuildLine()
        {
            StringBuilder returnString = new StringBuilder();

            // Check the fields that are mandatory are valid
            ValidateMandatoryFieldsExist();

            // Type Indicator
            returnString.Append("MAN");
            returnString.Append("/");

            // Movement detail SK0001/14Jul16/SEL - MelbourneAirport
            returnString.Append(BuildMovementDetail());

            // AirportOfDeparture
            returnString.Append(AirportOfDeparture);

            // AirportOfArrival
            returnString.Append(AirportOfArrival);

            // Quantity Detail: 001/M/300
            returnString.Append(BuildQuantityDetail());

            // Departure Details 0015.LBL
            returnString.Append(BuildDepartureDetail());

            // Arrival Detail 0115.LBL
            returnString.Append(BuildArrivalDetail());

            return returnString.ToString();
        }

        /// <summary>
        /// Parses the specific line type.
        /// </summary>
        /// <param name="lineToParse">The line to parse.</param>
        public override void ParseLine(string lineToParse)
        {
            if (lineToParse == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "lineToParse");
            }

            // Includes Type Indicator, and forward slash
            int currentPosition = 4;

            currentPosition += ParseMovementDetail(lineToParse, currentPosition);
            m_AirportOfDeparture = lineToParse.Substring(currentPosition, 3);
            currentPosition += 3;
            AirportOfArrival = lineToParse.Substring(currentPosition, 3);
            currentPosition += 4;

            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition) + 1;

            currentPosition += ParseArrivalDeparture(lineToParse, currentPosition);

        }
    }
}
