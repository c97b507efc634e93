/*
 * Holds the master air waybill and writes it as one MBI line. ValidateMandatoryProperties checks
 * the formats and that counts are positive, while BuildSegment appends values without checking
 * them.
 */
using System;
using System.Text;

using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class MasterAirWaybillSegment
    {
        public string MasterAirWaybillNumber { get; set; }
        public string AirportOfOrigin { get; set; }
        public string AirportOfDestination { get; set; }
        public int NumberOfPieces { get; set; }
        public double Weight { get; set; }

        internal void ValidateMandatoryProperties()
        {
            // Three letters or three digits, a hyphen, then eight digits, e.g. 123-12345678.
            RegexLibrary.AssertValid("^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$", MasterAirWaybillNumber, "MasterAirWaybillNumber");
            RegexLibrary.AssertValid("^[A-Z]{3}$", AirportOfOrigin, "AirportOfOrigin");
            RegexLibrary.AssertValid("^[A-Z]{3}$", AirportOfDestination, "AirportOfDestination");

            if (NumberOfPieces <= 0)
            {
                throw new InvalidPropertyValueException("NumberOfPieces");
            }

            if (Weight <= 0)
            {
                throw new InvalidPropertyValueException("Weight");
            }
        }

        /// <summary>
        /// For 123-12345678, ABC to XYZ, 5 pieces and weight 12, this writes
        /// MBI/123-12345678ABCXYZ/T5K12.0 and a line break. Only one slash separates the
        /// number-and-airports field from the pieces-and-weight field.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append("MBI");
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(MasterAirWaybillNumber);
            message.Append(AirportOfOrigin);
            message.Append(AirportOfDestination);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append("T");
            message.Append(NumberOfPieces);
            message.Append("K");
            message.Append(Weight.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
            message.Append(Environment.NewLine);
        }
    }
}
