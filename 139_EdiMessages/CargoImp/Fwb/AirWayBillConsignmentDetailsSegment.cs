/*
 * Writes the air waybill and consignment line of an FWB into a StringBuilder, built from plain
 * string properties.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class AirWayBillConsignmentDetailsSegment
    {
        public string AirlinePrefix { get; set; }
        public string AirWayBillSerialNumber { get; set; }
        public string AirportCityOfOrigin { get; set; }
        public string AirportCityOfDestination { get; set; }
        public string NumberOfPieces { get; set; }
        public string WeightCode { get; set; }
        public string Weight { get; set; }
        public string VolumeCode { get; set; }
        public string VolumeAmount { get; set; }
        public string DensityIndicator { get; set; }
        public string DensityGroup { get; set; }

        /// <summary>
        /// Only the "-" after the prefix and the "/T" mark separate parts; every other field is
        /// joined directly, so each value must already have its expected width or code letter.
        /// Example: 125, 12345675, LHR, JFK, 10, K, 250 give "125-12345675LHRJFK/T10K250". Null
        /// fields add nothing.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append(AirlinePrefix);
            message.Append("-");
            message.Append(AirWayBillSerialNumber);
            message.Append(AirportCityOfOrigin);
            message.Append(AirportCityOfDestination);
            message.Append("/");
            message.Append("T");
            message.Append(NumberOfPieces);
            message.Append(WeightCode);
            message.Append(Weight);
            message.Append(VolumeCode);
            message.Append(VolumeAmount);
            message.Append(DensityIndicator);
            message.Append(DensityGroup);
            message.Append(Environment.NewLine);
        }
    }
}
