/*
 * Writes the ISU line of an FWB, carrying the execution date, place and an optional signature,
 * into a StringBuilder.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class CarriersExecutionSegment
    {
        public string Day { get; set; }
        public string Month { get; set; }
        public string Year { get; set; }
        public string Place { get; set; }
        public string AirportCityCode { get; set; }
        public string Signature { get; set; }

        /// <summary>
        /// Day, month and year are joined with no separator, so each must carry its own width.
        /// Place is used when non-empty; otherwise AirportCityCode fills that slot. The signature
        /// adds "/signature" only when set.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append("ISU");
            message.Append("/");
            message.Append(Day);
            message.Append(Month);
            message.Append(Year);
            message.Append("/");
            message.Append(!string.IsNullOrEmpty(Place) ? Place : AirportCityCode);
            if (!string.IsNullOrEmpty(Signature))
            {
                message.Append("/");
                message.Append(Signature);
            }
            message.Append(Environment.NewLine);
        }
    }
}
