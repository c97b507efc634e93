namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    using System;
    using System.Text;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    /// <summary>
    /// CRC - Reported to Customs
    /// </summary> 
    [Serializable]
    public class CargoImpFsaFsuCrcReportedCustomsSegment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirportOfReporting;
        private readonly CargoImpDateTime m_DateTime;
        private string m_AirportOfDeparture;
        private string m_AirportOfArrival;
        private string m_CarrierCode;
        private string m_FlightNumber;
        private CargoImpDateTime m_MovementDateTime;

        /// <summary>
        /// Gets or sets the airport of reporting.
        /// </summary>
        /// <value>The airport of reporting.</value>
        [ValidRegex(@"^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfReporting
        {
            get
            {
                return m_AirportOfReporting;
            }

            set
            {
                m_AirportOfReporting = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The Date/Time that contains Date and Time are together.
        /// @example 25Jul16
        /// </summary>
        /// <value>The date time.</value>
        public CargoImpDateTime DateTime
        {
            get
            {
                return m_DateTime;
            }
        }

        /// <summary>
        /// Gets or sets the airline code.
        /// </summary>
        /// <value>The airline code.</value>
        public string CarrierCode
        {
            get
            {
                return m_CarrierCode;
            }

            set
            {   
                m_CarrierCode = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the flight number.
        /// </summary>
        /// <value> The flight number. </value>
        public string FlightNumber
        {
            get
            {
                return m_FlightNumber;
            }

            set
            {
                m_FlightNumber = value;
            }
        }

        /// <summary> The Date/Time that contains Date and Time are together. 
        /// @example 25Jul16
        /// </summary>
        /// <value> The movement Date/Time. </value>
        public CargoImpDateTime MovementDateTime
        {
            get
            {
                return m_MovementDateTime;
            }

            set
            {
                m_MovementDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the airport of departure.
        /// </summary>
        /// <value>The airport of departure.</value>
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
        /// Gets or sets the airport of arrival.
        /// </summary>
        /// <value>The airport of arrival.</value>
        public string AirportOfArrival
        {
            get
            {
                return m_AirportOfArrival;
            }

            set
            {
                m_AirportOfArrival = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuCrcReportedCustomsSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuCrcReportedCustomsSegment()
        {
            m_DateTime = new CargoImpDateTime();
        }

        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);            
            PropertyValidator.Validate(m_DateTime);
            PropertyValidator.Validate(m_WeightDetail);

            bool isValid = !string.IsNullOrEmpty(DateTime.Day) &&
                           !string.IsNullOrEmpty(DateTime.Month) &&
                           !string.IsNullOrEmpty(AirportOfReporting);                         


            if (isValid && (!string.IsNullOrEmpty(WeightDetail.WeightCode) || !string.IsNullOrEmpty(WeightDetail.Weight)))
            {
                isValid = !string.IsNullOrEmpty(WeightDetail.Weight) &&
                          !string.IsNullOrEmpty(WeightDetail.WeightCode);
            }

            if (!isValid)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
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

            // Parse date
            currentPosition += DateTime.ParseDateWithOptionalTime(lineToParse, currentPosition) + 1;

            // Parse Airport
            m_AirportOfReporting = lineToParse.Substring(currentPosition, 3);

            // +3 = Airport
            // +1 = Forward slash
            currentPosition += 4;
 
            //Parse Pieces and Weight (if any)
            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition);

            // If there is optional movement data then process it otherwise no need to parse anymore.
            if (lineToParse.Length > (currentPosition + 1))
            {
                // +1 = Forward slash after Pieces and Weight field 
                ParseMovementDetails(lineToParse.Substring(currentPosition + 1));
            }
        }

        /// <summary>
        /// Parses the optional movement details from the CRC optional movement details field.
        /// </summary>
        /// <param name="movementDetails">The movement details.</param>
        private void ParseMovementDetails(string movementDetails)
        {
            string[] tokenValues = movementDetails.Split(new[] { "/" }, StringSplitOptions.None);

            // If there are not three tokens ignore rest of field
            if (tokenValues.Length != 3)
            {
                return;
            }

            // First component
            if (tokenValues[0].Length > 0)
            {
                CarrierCode = tokenValues[0].Substring(0, 2);
                FlightNumber = tokenValues[0].Substring(2);
            }

            // Second component
            if (tokenValues[1].Length > 0)
            {
                MovementDateTime = new CargoImpDateTime();
                MovementDateTime.ParseDate(tokenValues[1], 0);
            }

            // Third component
            if (tokenValues[2].Length > 0)
            {
                AirportOfDeparture = tokenValues[2].Substring(0, 3);
                AirportOfArrival = tokenValues[2].Substring(3);
            }
        }

        /// <summary>
        /// Builds the specific line type.
        /// </summary>
        /// <returns>
        /// The cargo IMP line string.
        /// </returns>
        public override string BuildLine()
        {
            StringBuilder returnString = new StringBuilder();

            ValidateMandatoryFieldsExist();

            // Type Indicator
            returnString.Append("CRC");
            returnString.Append("/");

            // 25Jul16/HKG
            returnString.Append(DateTime.BuildDateWithOptionalTime());

            returnString.Append("/");
            returnString.Append(AirportOfReporting);

            returnString.Append(BuildQuantityDetail());

            // Optional movement details: carrier and flight / date / airports of departure and arrival
            if (!string.IsNullOrEmpty(CarrierCode + FlightNumber + AirportOfDeparture + AirportOfArrival) || MovementDateTime != null)
            {
                returnString.Append("/");
                returnString.Append(CarrierCode);
                returnString.Append(FlightNumber);
                returnString.Append("/");
                returnString.Append(MovementDateTime == null ? null : MovementDateTime.BuildDate());
                returnString.Append("/");
                returnString.Append(AirportOfDeparture);
                returnString.Append(AirportOfArrival);
            }

            return returnString.ToString();
        }
    }
}
