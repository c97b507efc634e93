/*
 * Builds the DEP entry of an FSU status summary from a departed segment. GetDepartedInformation
 * writes the departure sentence, and GetDescription then appends departure and then arrival time
 * text from FsuStatusDetailsUtility, both worked out against the segment's DateTime.
 */
using System.Text;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// Translates CargoImpFsaFsuDepDepartedSegments with a status detail code of DEP
    /// into corresponding FSU status summary information.
    /// </summary>
    public class FsuDepSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Gets the FsuStatusDetailsObject instance which represents the status details 
        /// associated with the given CargoImpFsaFsuDepDepartedSegment.
        /// </summary>
        /// <param name="segment">The CargoImpFsaFsuDepDepartedSegment.</param>
        /// <returns>An FsuStatusDetailsObject.</returns>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // The 'as' cast makes a segment of any other type null, so it meets the same check as
            // a null argument.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuDepDepartedSegment, "segment");

            CargoImpFsaFsuDepDepartedSegment depSegment = (CargoImpFsaFsuDepDepartedSegment) segment;

            return new FsuStatusDetailsObject
                {
                    Code = "DEP",
                    Description = GetDescription(depSegment)
                };
        }

        private string GetDescription(CargoImpFsaFsuDepDepartedSegment segment)
        {
            StringBuilder description = new StringBuilder();

            description.Append(GetDepartedInformation(segment));

            // Departure time text is added first and passes false as its last argument; the
            // arrival call below passes true.
            description.Append
                (
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription
                (
                segment.DateTime,
                segment.DepartureTime,
                segment.DepartureDayChange,
                segment.DepartureTimeTypeIndicator,
                false
                )
                );

            // The arrival text uses the same base date as departure, with its own time, day-change
            // and time type fields.
            description.Append
                (
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription
                (
                segment.DateTime,
                segment.ArrivalTime,
                segment.ArrivalDayChange,
                segment.ArrivalTimeTypeIndicator,
                true
                )
                );

            return description.ToString();
        }

        /// <summary>
        /// Returns one sentence, e.g. "Departed on flight XX123 from ABC to DEF on 12 MAR."; flight
        /// and date are each dropped when incomplete, leaving "Departed from ABC to DEF.".
        /// </summary>
        private string GetDepartedInformation(CargoImpFsaFsuDepDepartedSegment segment)
        {
            StringBuilder departedInformation = new StringBuilder();

            departedInformation.Append("Departed ");
            
            // Both carrier and flight number are needed; either one alone is not printed.
            if(!string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber))
            {
                departedInformation.Append(string.Format("on flight {0}{1} ", segment.CarrierCode, segment.FlightNumber));
            }

            departedInformation.Append(string.Format("from {0} to {1}", segment.AirportOfDeparture, segment.AirportOfArrival));

            // The null test comes first so Day and Month are read only from an existing date.
            if(segment.DateTime != null 
                && !string.IsNullOrEmpty(segment.DateTime.Day) 
                && !string.IsNullOrEmpty(segment.DateTime.Month))
            {
                departedInformation.Append(string.Format(" on {0} {1}", segment.DateTime.Day, segment.DateTime.Month));
            }

            departedInformation.Append(".");

            return departedInformation.ToString();
        }
    }
}
