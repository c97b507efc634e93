/*
 * Writes the RTG routing line: the first airport and carrier, then up to two onward destination
 * and carrier pairs. The first pair comes from settable properties and is written even when those
 * are null. Onward pairs are added through AddOnwardDestinationCarrier and written in the order
 * they were added.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class RoutingSegment
    {
        public string FirstAirportCode { get; set; }
        public string FirstCarrierCode { get; set; }

        private readonly IList<OnwardDestinationCarrier> m_OnwardDestinationCarrierDetails =
            new List<OnwardDestinationCarrier>();

        internal void BuildSegment(StringBuilder message)
        {
            message.Append("RTG");
            const string elementDelimiter = "/";
            message.Append(elementDelimiter);
            // Airport and carrier codes are run together without a delimiter, so AAA and XX with
            // one onward pair BBB and YY give "RTG/AAAXX/BBBYY".
            message.Append(FirstAirportCode);
            message.Append(FirstCarrierCode);

            foreach (var onwardDestinationCarrier in m_OnwardDestinationCarrierDetails)
            {
                message.Append(elementDelimiter);
                message.Append(onwardDestinationCarrier.AirportCode);
                message.Append(onwardDestinationCarrier.CarrierCode);
            }
            message.Append(Environment.NewLine);
        }

        public void AddOnwardDestinationCarrier(string airportCode, string carrierCode)
        {
            Check.ArgumentNotNullString(airportCode, "airportCode");
            // A third onward pair throws. The carrier code is not checked, and a null one leaves
            // just the airport in its element.
            if(m_OnwardDestinationCarrierDetails.Count == 2)
            {
                throw new InvalidOperationException("Maximum onward Destination/Carrier details exceeded");
            }
            m_OnwardDestinationCarrierDetails.Add(new OnwardDestinationCarrier
                                                      {
                                                          AirportCode = airportCode,
                                                          CarrierCode = carrierCode
                                                      });
        }

        private class OnwardDestinationCarrier
        {
            public string AirportCode { get; set; }
            public string CarrierCode { get; set; }
        }
    }
}
