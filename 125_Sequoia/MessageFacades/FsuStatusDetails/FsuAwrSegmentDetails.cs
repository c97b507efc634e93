/*
 * Builds the AWR entry of an FSU status summary: a fixed code and a sentence saying arrival
 * documentation was received, assembled from a status detail segment. The flow matches the ARR
 * translator: check and cast the segment, format flight, airport and day-change adjusted date,
 * then append the arrival time text from FsuStatusDetailsUtility.
 */
using System.Text;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// Translates CargoImpFsaFsuStatusDetailSegments with a status detail code of AWR
    /// into corresponding FSU status summary information.
    /// </summary>
    public class FsuAwrSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Gets the FsuStatusDetailsObject instance which represents the status details 
        /// associated with the given CargoImpFsaFsuStatusDetailSegment.
        /// </summary>
        /// <param name="segment">The CargoImpFsaFsuStatusDetailSegment.</param>
        /// <returns>An FsuStatusDetailsObject.</returns>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // A segment of another type becomes null under the 'as' cast, so it meets the same
            // check as a null argument.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuStatusDetailSegment, "segment");

            CargoImpFsaFsuStatusDetailSegment statusDetailSegment = (CargoImpFsaFsuStatusDetailSegment) segment;

            return new FsuStatusDetailsObject
                {
                    Code = "AWR",
                    Description = GetDescription(statusDetailSegment)
                };
        }

        private string GetDescription(CargoImpFsaFsuStatusDetailSegment segment)
        {
            StringBuilder description = new StringBuilder();

            // Day, month and time below are read from this adjusted date rather than from the raw
            // movement date.
            CargoImpDateTime dayChangeAdjustedDateTime =
                    FsuStatusDetailsUtility.GetDayChangeAdjustedCargoImpDateTime(segment.MovementDetailDate, segment.MovementDetailDayChangeIndicator);

            // Flight text is included only when carrier and flight number are both non-empty and
            // ends with its own space; e.g. XX, 123, ABC, 5, JAN, no time gives "Arrival
            // documentation received from scheduled flight XX123 at ABC on 5 JAN.".
            description.AppendFormat
                (
                "Arrival documentation received from scheduled flight {0}at {1} on {2} {3}{4}.",
                !string.IsNullOrEmpty(segment.MovementDetailCarrier) && !string.IsNullOrEmpty(segment.MovementDetailFlightNumber) ?
                    string.Format("{0}{1} ", segment.MovementDetailCarrier, segment.MovementDetailFlightNumber) :
                    string.Empty,
                segment.MovementDetailAirportCode,
                dayChangeAdjustedDateTime.Day,
                dayChangeAdjustedDateTime.Month,
                string.IsNullOrEmpty(dayChangeAdjustedDateTime.Time) ? string.Empty : string.Format(" at {0}", dayChangeAdjustedDateTime.Time)
                );

            // The appended text comes from the segment's arrival time fields, passed with true as
            // the ARR translator does.
            description.Append
                (
                FsuStatusDetailsUtility.GetDepartureArrivalTimeDescription
                (
                segment.MovementDetailDate,
                segment.ArrivalTime,
                segment.ArrivalDayChangeIndicator,
                segment.ArrivalTimeIndicator,
                true
                )
                );

            return description.ToString();
        }
    }
}
