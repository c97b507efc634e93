/*
 * Builds the BKD status details for a booked CargoImp FSU segment. The code is fixed, and the
 * description is put together from a booking line, departure and arrival times formatted by
 * FsuStatusDetailsUtility, then optional volume and density group. Each part adds its own
 * punctuation, so the text reads as consecutive sentences.
 */
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages.CargoImp;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    public class FsuBkdSegmentDetails : IFsuStatusDetails
    {
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // The as cast gives null both for a null segment and for a segment of another type, so
            // the guard sees either case as a null argument before the plain cast below.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuBkdBookedSegment, "segment");
            var typedSegment = (CargoImpFsaFsuBkdBookedSegment) segment;

            return new FsuStatusDetailsObject
            {
                Code = "BKD", 
                Description = GetDescription(typedSegment)
            };
        }

        private string GetDescription(CargoImpFsaFsuBkdBookedSegment segment)
        {
            var statusDescription = new System.Text.StringBuilder();

            statusDescription.Append(GetBookingLine(segment));

            // Departure is formatted first and arrival second, told apart by the final flag; both
            // use the segment date.
            statusDescription.Append(FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription(segment.DateTime,
                                                                      segment.DepartureTime,
                                                                      segment.DepartureDayChange,
                                                                      segment.DepartureTimeTypeIndicator,
                                                                      false));

            statusDescription.Append(FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription(segment.DateTime,
                                                          segment.ArrivalTime,
                                                          segment.ArrivalDayChange,
                                                          segment.ArrivalTimeTypeIndicator,
                                                          true));

            // Volume needs both amount and code; either one alone adds nothing.
            if (!string.IsNullOrEmpty(segment.VolumeAmount) && !string.IsNullOrEmpty(segment.VolumeCode))
            {
                statusDescription.AppendFormat(" Volume {0} {1}.", segment.VolumeAmount, segment.VolumeCode);
            }

            if (!string.IsNullOrEmpty(segment.DensityGroup))
            {
                statusDescription.AppendFormat(" Density group {0}.", segment.DensityGroup);
            }

            return statusDescription.ToString();
        }

        private string GetBookingLine(CargoImpFsaFsuBkdBookedSegment segment)
        {
            var statusDescription = new System.Text.StringBuilder();

            // The flight is named only when carrier and number are both present, and the two are
            // joined without a space.
            if (!string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber))
            {
                statusDescription.Append(string.Format("Booked on flight {0}{1} from ", segment.CarrierCode, segment.FlightNumber));
            }
            else
            {
                statusDescription.Append("Booked from ");
            }

            statusDescription.Append(string.Format("{0} to {1}", segment.AirportOfDeparture, segment.AirportOfArrival));

            // The date clause needs a date with both day and month; for example, departure LHR,
            // arrival JFK, no carrier and no date give "Booked from LHR to JFK."
            if (segment.DateTime != null && !string.IsNullOrEmpty(segment.DateTime.Day) && !string.IsNullOrEmpty(segment.DateTime.Month))
            {
                statusDescription.Append(string.Format(" on {0} {1}", segment.DateTime.Day, segment.DateTime.Month));
            }

            statusDescription.Append(".");
            return statusDescription.ToString();
        }
    }
}
