using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// RCF - Received From Flight
    /// </summary>
    [Serializable]
    public class CargoImpFsaFsuRcfArrivedSegment : CargoImpFsaFsuArrivalDepartureSegment
    {        

        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpFsaFsuRcfArrivedSegment"/> class.
        /// </summary>
        internal CargoImpFsaFsuRcfArrivedSegment() 
        {
        }

        private void ValidateMandatoryFieldsExist()
        {
            // Validate values
            PropertyValidator.Validate(this);

            // Validate same fields of nested objects
            PropertyValidator.Validate(DateTime);
            PropertyValidator.Validate(m_WeightDetail);

            if (string.IsNullOrEmpty(DateTime.Day) || string.IsNullOrEmpty(DateTime.Month))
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
            returnString.Append("RCF");
            returnString.Append("/");

            // Movement detail SK0001/14Jul16/SEL - MelbourneAirport
            returnString.Append(BuildMovementDetail());

            if (!string.IsNullOrEmpty(DateTime.Time))
            {
                returnString.Remove(returnString.Length - 1, 1);
                returnString.Append(DateTime.Time);

                returnString.Append("/");
            }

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

            currentPosition += ParseMovementDetailOptionalTime(lineToParse, currentPosition);

            AirportOfArrival = lineToParse.Substring(currentPosition, 3);

            // +3 = Airport
            // +1 = Forward slash
            currentPosition += 4;

            currentPosition += ParsePiecesAndWeight(lineToParse, currentPosition) + 1;

            currentPosition += ParseArrivalDeparture(lineToParse, currentPosition);
        }
    }
}
