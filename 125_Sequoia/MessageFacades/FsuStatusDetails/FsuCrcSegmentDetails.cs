/*
 * Builds the CRC entry of an FSU status summary from a reported-to-customs segment. GetDescription
 * writes a reporting sentence with airport, date and optional time, and
 * GetOptionalScheduledDepartureDescription may add a second sentence about the scheduled
 * departure, which is left out unless both departure and arrival airports are known.
 */
using System.Text;
using CYRETIX.Sequoia.EdiMessages.CargoImp;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.FsuStatusDetails
{
    /// <summary>
    /// Translates CargoImpFsaFsuCrcReportedCustomsSegment instances into corresponding
    /// FSU status summary information.
    /// </summary>
    public class FsuCrcSegmentDetails : IFsuStatusDetails
    {
        /// <summary>
        /// Gets the FsuStatusDetailsObject instance which represents the status details 
        /// associated with the given CargoImpFsaFsuCrcReportedCustomsSegment.
        /// </summary>
        /// <param name="segment">The CargoImpFsaFsuCrcReportedCustomsSegment.</param>
        /// <returns>An FsuStatusDetailsObject.</returns>
        public FsuStatusDetailsObject GetStatusDetailsObject(ICargoImpSegment segment)
        {
            // Under the 'as' cast a segment of another type is null, so it is caught by the same
            // check as a missing one.
            Check.ArgumentNotNull(segment as CargoImpFsaFsuCrcReportedCustomsSegment, "segment");

            CargoImpFsaFsuCrcReportedCustomsSegment crcSegment = (CargoImpFsaFsuCrcReportedCustomsSegment) segment;

            return new FsuStatusDetailsObject
                {
                    Code = "CRC",
                    Description = GetDescription(crcSegment)
                };
        }

        private string GetDescription(CargoImpFsaFsuCrcReportedCustomsSegment segment)
        {
            StringBuilder description = new StringBuilder();

            // This first part has no full stop; the optional time and the stop are added next,
            // e.g. "... at ABC on 12 MAR at 1400.".
            description.Append
                (
                string.Format
                (
                    "Consignment information reported to the Customs authorities at {0} on {1} {2}",
                    segment.AirportOfReporting,
                    segment.DateTime.Day,
                    segment.DateTime.Month
                )
                );

            if (!string.IsNullOrEmpty(segment.DateTime.Time))
            {
                description.Append(string.Format(" at {0}", segment.DateTime.Time));
            }

            description.Append(".");

            // An empty result means the second sentence is dropped entirely.
            string optionalScheduledDepartureDescription = GetOptionalScheduledDepartureDescription(segment);

            if (!string.IsNullOrEmpty(optionalScheduledDepartureDescription))
            {
                description.Append(optionalScheduledDepartureDescription);
            }

            return description.ToString();
        }

        /// <summary>
        /// Returns an empty string unless both airports are set; its text starts with a space so it
        /// follows the first sentence's full stop directly.
        /// </summary>
        private string GetOptionalScheduledDepartureDescription(CargoImpFsaFsuCrcReportedCustomsSegment segment)
        {
            StringBuilder description = new StringBuilder();

            if (!string.IsNullOrEmpty(segment.AirportOfDeparture) && !string.IsNullOrEmpty(segment.AirportOfArrival))
            {
                // Flight and date parts each carry their own trailing space and are left out when
                // incomplete; e.g. XX, 77, 13 MAR, ABC, DEF gives " Scheduled departure XX77 13
                // MAR from ABC to DEF.", and with no flight or date " Scheduled departure from ABC
                // to DEF.".
                description.AppendFormat
                    (
                    " Scheduled departure {0}{1}from {2} to {3}.",
                    !string.IsNullOrEmpty(segment.CarrierCode) && !string.IsNullOrEmpty(segment.FlightNumber) ?
                        string.Format("{0}{1} ", segment.CarrierCode, segment.FlightNumber) :
                        string.Empty,
                    segment.MovementDateTime != null && !string.IsNullOrEmpty(segment.MovementDateTime.Day) && !string.IsNullOrEmpty(segment.MovementDateTime.Month) ?
                        string.Format("{0} {1} ", segment.MovementDateTime.Day, segment.MovementDateTime.Month) :
                        string.Empty,
                    segment.AirportOfDeparture,
                    segment.AirportOfArrival
                    );
            }

            return description.ToString();
        }
    }
}
