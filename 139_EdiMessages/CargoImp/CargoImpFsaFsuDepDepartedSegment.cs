/*
 * Builds and parses the DEP (departed) line of a status message. Most of the data lives in the
 * base class: carrier code, flight number, date, arrival airport, weight and the departure and
 * arrival times. This class adds only the departure airport. ParseLine moves a position index
 * along the line, and each base-class parse helper returns how many characters it used. BuildLine
 * validates first and then joins the type indicator with the output of the base-class build
 * helpers, so a parsed segment can be rebuilt from the same fields.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// DEP - Departed
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuDepDepartedSegment : CargoImpFsaFsuArrivalDepartureSegment
    {       
        private string m_AirportOfDeparture;

        /// <summary>
        /// Gets or sets the airport of departure.
        /// </summary>
        /// <value>The airport of departure.</value>
        [ValidRegex(@"^([A-Za-z]{3}|[A-Za-z]{5})$")]
        public string AirportOfDeparture
        {
            get
            {
                return m_AirportOfDeparture;
            }

            set
            {
                // The value is stored exactly as given and is not upper-cased; the ValidRegex
                // pattern accepts letters in either case.
                m_AirportOfDeparture = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuDepDepartedSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuDepDepartedSegment() 
        {
        }

        /// <summary>
        /// Carrier code, flight number, day, month and departure airport are required. The weight,
        /// departure time and arrival time each come as a pair of fields. For each pair, both
        /// fields or neither must be set.
        /// </summary>
        private void ValidateMandatoryFieldsExist()
        {
            // Validate values
            PropertyValidator.Validate(this);

            // Validate same fields of nested objects
            PropertyValidator.Validate(DateTime);
            PropertyValidator.Validate(m_WeightDetail);

            bool isValid = !string.IsNullOrEmpty(CarrierCode) &&
                           !string.IsNullOrEmpty(FlightNumber) &&
                           !string.IsNullOrEmpty(DateTime.Day) &&
                           !string.IsNullOrEmpty(DateTime.Month) &&
                           !string.IsNullOrEmpty(AirportOfDeparture);                         


            if (isValid && (!string.IsNullOrEmpty(WeightDetail.WeightCode) || !string.IsNullOrEmpty(WeightDetail.Weight)))
            {
                isValid = !string.IsNullOrEmpty(WeightDetail.Weight) &&
                          !string.IsNullOrEmpty(WeightDetail.WeightCode);
            }

            // For example, DepartureTime "0015" with no DepartureTimeTypeIndicator sets isValid to
            // false, and the method then throws.
            if (isValid && (!string.IsNullOrEmpty(DepartureTimeTypeIndicator) || !string.IsNullOrEmpty(DepartureTime)))
            {
                isValid = !string.IsNullOrEmpty(DepartureTimeTypeIndicator) &&
                          !string.IsNullOrEmpty(DepartureTime);
            }

            if (isValid && (!string.IsNullOrEmpty(ArrivalTimeTypeIndicator) || !string.IsNullOrEmpty(ArrivalTime)))
            {
                isValid = !string.IsNullOrEmpty(ArrivalTimeTypeIndicator) &&
                          !string.IsNullOrEmpty(ArrivalTime);
            }

            if (!isValid)
            {
                // Attribute validation failures from PropertyValidator and these presence rules
                // both end in an exception, so BuildLine never returns a line that broke a rule.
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

            // Validation runs before anything is appended, so a failed check throws before any
            // part of the line is built.
            ValidateMandatoryFieldsExist();

            // Type Indicator
            returnString.Append("DEP");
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

            // The movement detail starts right after "DEP/". The returned length moves the index
            // onto the first character of the departure airport.
            currentPosition += ParseMovementDetail(lineToParse, currentPosition);
            // Exactly three characters are taken for each airport, and the departure and arrival
            // codes sit side by side with no separator. The arrival code goes through the
            // base-class property.
            m_AirportOfDeparture = lineToParse.Substring(currentPosition, 3);
            currentPosition += 3;
            AirportOfArrival = lineToParse.Substring(currentPosition, 3);
            // Adds 4: the three arrival-airport characters plus the slash after them.
            currentPosition += 4;

            // The extra 1 steps over the character that follows the pieces and weight field.
            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition) + 1;

            // ParseArrivalDeparture reads the optional departure and arrival time details from the
            // rest of the line.
            currentPosition += ParseArrivalDeparture(lineToParse, currentPosition);

        }
    }
}
