namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    using System;
    using System.Globalization;
    using System.Text;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    /// <summary>
    /// DIS - Disreparency
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuDisDiscrepancySegment : CargoImpQuantityDetailSegmentBase
    {
        private string m_AirportOfDiscrepancy;
        private string m_FlightNumber;
        private string m_CarrierCode;
        private CargoImpDateTime m_DateTime;
        private string m_DiscrepancyCode;

        /// <summary>
        /// Gets or sets the airport of discrepancy.
        /// </summary>
        /// <value>The airport of discrepancy.</value>
        [ValidRegex(@"^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfDiscrepancy
        {
            get
            {
                return m_AirportOfDiscrepancy;
            }

            set
            {
                m_AirportOfDiscrepancy = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets flight number of discrepancy.
        /// </summary>
        /// <value>The flight number of discrepancy.</value>
        [ValidRegex(@"^([0-9]{3}|[0-9]{3}[A-Z]|[0-9]{4}|[0-9]{4}[A-Z])$", true)]
        public string FlightNumber
        {
            get
            {
                return m_FlightNumber;
            }

            set
            {
                m_FlightNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the carrier code.
        /// </summary>
        /// <value>The carrier code.</value>
        [ValidRegex(@"^[0-9A-Za-z]{2,3}$", true)]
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
        ///  A four character code identifying the discrepancy type (SOURCE: CARGOIMP CODES CJ.)
        /// </summary>
        /// <value>The discrepancy code.</value>
        [ValidRegex(@"^[A-Za-z]{4}$")]
        public string DiscrepancyCode
        {
            get
            {
                return m_DiscrepancyCode;
            }

            set
            {
                m_DiscrepancyCode = value == null ? null : value.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuDisDiscrepancySegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuDisDiscrepancySegment()
        {
            m_DateTime = new CargoImpDateTime();
        }

        private void ValidateMandatoryFieldsExist()
        {
            PropertyValidator.Validate(this);

            // Validate same fields of nested objects
            PropertyValidator.Validate(m_DateTime);
            PropertyValidator.Validate(m_WeightDetail);

            // If either carrier code or flight number is given, both must be given.
            bool isValid = !string.IsNullOrEmpty(DateTime.Day) &&
                           !string.IsNullOrEmpty(DateTime.Month);                          

            if (isValid && (!string.IsNullOrEmpty(FlightNumber) || !string.IsNullOrEmpty(CarrierCode)))
            {
                isValid = !string.IsNullOrEmpty(CarrierCode) &&
                          !string.IsNullOrEmpty(FlightNumber);
            }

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

            // Movement Details Optional
            if (RegexLibrary.TestValid("^[a-zA-Z]*$", lineToParse.Substring(currentPosition, 1)))
            {
                m_CarrierCode = lineToParse.Substring(4, 2);
                currentPosition += 2;

                m_FlightNumber = CargoImpHelperFunctions.ParseFlightNumber(lineToParse, currentPosition);
                currentPosition += (m_FlightNumber.Length + 1);
            }
            else
            {
                currentPosition++;
            }            

            currentPosition += DateTime.ParseDateWithOptionalTime(lineToParse, currentPosition) + 1;

            m_AirportOfDiscrepancy = lineToParse.Substring(currentPosition, 3);

            // +3 = Airport
            // +1 = Forward slash
            currentPosition += 4;

            m_DiscrepancyCode = lineToParse.Substring(currentPosition, 4);

            // +4 = discrepancy code
            // +1 = Forward slash
            currentPosition += 5;

            // Parse Pieces and Weight (if any)
            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition);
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
            returnString.Append("DIS");
            returnString.Append("/");

            if (!string.IsNullOrEmpty(CarrierCode))
            {
                returnString.Append(CarrierCode);
                returnString.Append(FlightNumber);
            }

            returnString.Append("/");

            returnString.Append(DateTime.BuildDateWithOptionalTime());

            returnString.Append("/");
            returnString.Append(AirportOfDiscrepancy);
            returnString.Append("/");
            returnString.Append(DiscrepancyCode);
                        
            returnString.Append(BuildQuantityDetail());

            return returnString.ToString();
        }
    }
}
