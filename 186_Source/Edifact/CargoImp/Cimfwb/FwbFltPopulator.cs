using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// The Flight Booking - FLT FWb
    /// </summary>
    internal class FwbFltPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact FLT segment.</param>
        /// <param name="routing">The requested flights in Routing are used to build up Flight Identification information.</param>
        internal void PopulateMessage(FlightBookingsSegment segment, IRouting routing)
        {
            if (string.IsNullOrEmpty(routing.RequestedFlight1))
            {
                return;
            }
            AddFlightIdentification(segment, routing.RequestedFlight1);

            if (string.IsNullOrEmpty(routing.RequestedFlight2))
            {
                return;
            }
            AddFlightIdentification(segment, routing.RequestedFlight2);
        }

        private void AddFlightIdentification(FlightBookingsSegment segment, string flightNumber)
        {
            var airlineCode = flightNumber.Substring(0, 2);
            var number = GetFlightNumber(flightNumber);
            var dateOfMonth = flightNumber.Substring(flightNumber.IndexOf("/", StringComparison.InvariantCulture) + 1, 2);

            segment.AddFlightIdentification(airlineCode, number, dateOfMonth);
        }

        /// <summary>
        /// This method strips out the airline code and the Day of Month from the flightNumber.
        /// </summary>
        /// <param name="routing">The requested flight with its day of month.</param>
        private string GetFlightNumber(string routing)
        {
            var flightNumberWithDate = routing;
            return flightNumberWithDate.Substring(2, flightNumberWithDate.IndexOf("/", StringComparison.InvariantCulture) - 2);
        }
    }
}
