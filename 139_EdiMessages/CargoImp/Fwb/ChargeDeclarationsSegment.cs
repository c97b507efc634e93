// Written for the build: the FWB CVD (charge declarations) line that 186's FwbCvdPopulator fills and no file of the first commit holds.
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Writes the FWB CVD line. It matches the FHL version except that a ChargeCode element follows
    /// the currency, so the line has one more slash-separated field. FwbMessage builds it after the
    /// accounting information line and before the rate description.
    /// </summary>
    [Serializable]
    public class ChargeDeclarationsSegment
    {
        public string IsoCurrencyCode { get; set; }
        public string ChargeCode { get; set; }
        public ChargeIndicator WeightCharges { get; set; }
        public ChargeIndicator OtherCharges { get; set; }

        public decimal? ValueForCarriage { get; set; }
        public decimal? ValueForCustoms { get; set; }
        public decimal? ValueForInsurance { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            // Nothing is written, not even a newline, when the currency is blank or whitespace,
            // even if the other properties are set.
            if (String.IsNullOrWhiteSpace(IsoCurrencyCode))
            {
                return;
            }

            const string elementDelimiter = "/";
            message.Append("CVD");
            message.Append(elementDelimiter);
            message.Append(IsoCurrencyCode);
            message.Append(elementDelimiter);
            // Appended as it is, so a null ChargeCode leaves an empty element between two slashes.
            message.Append(ChargeCode);
            message.Append(elementDelimiter);
            message.Append((WeightCharges == ChargeIndicator.Prepaid) ? "P" : "C");
            message.Append((OtherCharges == ChargeIndicator.Prepaid) ? "P" : "C");
            message.Append(elementDelimiter);
            // Example: currency GBP, ChargeCode AB, both charges Prepaid, carriage 500, and
            // customs and insurance null gives CVD/GBP/AB/PP/500.00/NCV/XXX.
            message.Append(ValueForCarriage != null ? ValueForCarriage.Value.ToString("0.00", CultureInfo.InvariantCulture) : "NVD");
            message.Append(elementDelimiter);
            message.Append(ValueForCustoms != null ? ValueForCustoms.Value.ToString("0.00", CultureInfo.InvariantCulture) : "NCV");
            message.Append(elementDelimiter);
            message.Append(ValueForInsurance != null ? ValueForInsurance.Value.ToString("0.00", CultureInfo.InvariantCulture) : "XXX");
            message.Append(Environment.NewLine);
        }
    }
}
