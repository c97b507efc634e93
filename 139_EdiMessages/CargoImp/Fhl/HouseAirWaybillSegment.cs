/*
 * Holds one house air waybill and writes it as an HBS line into a message being built.
 * ValidateMandatoryProperties throws on the first field that has the wrong format or is not
 * positive. BuildSegment does no checks of its own, so it should run after validation, or
 * unchecked values are written as they stand. Special handling codes can only be added through
 * AddSpecialHandlingCode and are written on a second line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class HouseAirWaybillSegment
    {
        public HouseAirWaybillSegment()
        {
            SpecialHandlingCodes = new List<string>();
        }

        public string HouseAirWaybillNumber { get; set; }
        public string AirportOfOrigin { get; set; }
        public string AirportOfDestination { get; set; }
        public int NumberOfPieces { get; set; }
        public double Weight { get; set; }
        public int? Slac { get; set; }
        public string ManifestDescriptionOfGoods { get; set; }
        private List<string> SpecialHandlingCodes { get; set; }

        public void AddSpecialHandlingCode(string code)
        {
            // The count is checked before adding, so the tenth call throws and the list never
            // holds more than nine codes; the code itself is not checked.
            if (SpecialHandlingCodes.Count == 9)
            {
                throw new InvalidOperationException(
                    "A maximum of 9 special handling code allowed.");
            }

            SpecialHandlingCodes.Add(code);
        }

        internal void ValidateMandatoryProperties()
        {
            RegexLibrary.AssertValid(EdiRegexLibrary.FhlHouseAirWaybillNumber, HouseAirWaybillNumber, "HouseAirWaybillNumber");
            // Only upper-case letters, digits, space, hyphen and dot are allowed, 1 to 15
            // characters; lower case fails.
            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,15}$", ManifestDescriptionOfGoods, "ManifestDescriptionOfGoods");
            RegexLibrary.AssertValid("^[A-Z]{3}$", AirportOfOrigin, "AirportOfOrigin");
            RegexLibrary.AssertValid("^[A-Z]{3}$", AirportOfDestination, "AirportOfDestination");

            // Zero fails as well as negatives, here and for Weight.
            if(NumberOfPieces <= 0)
            {
                throw new InvalidPropertyValueException("NumberOfPieces");
            }

            if (Weight <= 0)
            {
                throw new InvalidPropertyValueException("Weight");
            }
        }

        /// <summary>
        /// With ABC123, origin ABC, destination XYZ, 5 pieces, weight 12, no Slac and description
        /// DESC, this writes HBS/ABC123/ABCXYZ/5/K12.0//DESC. Origin and destination run together
        /// with no separator.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append("HBS");
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(HouseAirWaybillNumber);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(AirportOfOrigin);
            message.Append(AirportOfDestination);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(NumberOfPieces);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append("K");
            // The invariant culture keeps a dot as the decimal separator, and F1 rounds to one
            // decimal place.
            message.Append(Weight.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
            message.Append(CargoImpConstants.SeperatorSlash);

            // The slashes on both sides are written either way, so a missing Slac leaves an empty
            // field and the description keeps its position.
            if (Slac.HasValue)
            {
                message.Append(Slac.Value.ToString());
            }

            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(ManifestDescriptionOfGoods);

            if (SpecialHandlingCodes.Any())
            {
                // The codes go on their own line, each led by a slash, e.g. /AAA/BBB, and a
                // further line break ends the segment.
                message.Append(Environment.NewLine);

                foreach (var specialHandlingCode in SpecialHandlingCodes)
                {
                    message.Append(CargoImpConstants.SeperatorSlash);
                    message.Append(specialHandlingCode);
                }
            }

            message.Append(Environment.NewLine);
        }
    }
}
