/*
 * Holds flight identifications and writes them all on a single FLT line. AddFlightIdentification
 * creates the list on first use, and BuildSegment writes nothing while the list is still null. The
 * two-entry limit is checked only when building, so a third entry is accepted when added and then
 * makes BuildSegment throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class FlightBookingsSegment
    {
        internal class FlightIdentifier
        {
            public string CarrierCode { get; set; }
            public string FlightNumber { get; set; }
            public string Day { get; set; }
        }

        private IList<FlightIdentifier> m_FlightIdentifiers;

        internal void BuildSegment(StringBuilder message)
        {
            if(m_FlightIdentifiers == null)
            {
                return;
            }

            if(m_FlightIdentifiers.Count > 2)
            {
                throw new InvalidOperationException(
                    "Cannot add more than 2 flight identification rows to flight bookings segment");
            }

            message.Append("FLT");
            const string elementDelimiter = "/";
            // Each entry is written as a delimiter, then carrier code and flight number run
            // together, then a delimiter and the day. Carrier XX, flight 123 and day 05 give
            // "FLT/XX123/05", and a second flight continues on the same line.
            foreach (var flightIdentifier in m_FlightIdentifiers)
            {
                message.Append(elementDelimiter);
                message.Append(flightIdentifier.CarrierCode);
                message.Append(flightIdentifier.FlightNumber);
                message.Append(elementDelimiter);
                message.Append(flightIdentifier.Day);
            }
            // A single newline ends the whole line, after all entries.
            message.Append(Environment.NewLine);
        }

        public void AddFlightIdentification(string carrierCode, string flightNumber, string flightDay)
        {
            Check.ArgumentNotNullString(carrierCode, "carrierCode");
            Check.ArgumentNotNullString(flightNumber, "flightNumber");
            Check.ArgumentNotNullString(flightDay, "flightDay");

            if(m_FlightIdentifiers == null)
            {
                m_FlightIdentifiers = new List<FlightIdentifier>();
            }

            m_FlightIdentifiers.Add(new FlightIdentifier
                                        {
                                            CarrierCode = carrierCode,
                                            Day = flightDay,
                                            FlightNumber = flightNumber
                                        });
        }
    }
}
