// Written for the build: the FWB CDC (collect charges in destination currency) line that 186's FwbDalrivikPopulator fills and no file of the first commit holds.
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    /// <summary>
    /// Writes the CDC line. Unlike most amount fields here, these values are non-nullable, so once
    /// a currency is present, unset amounts are written as 0.00.
    /// </summary>
    [Serializable]
    public class ChargesInDestinationCurrencySegment
    {
        public string CurrencyCode { get; set; }
        public decimal RateOfExchange { get; set; }
        public decimal ChargesInDestinationCurrency { get; set; }
        public decimal ChargesAtDestination { get; set; }
        public decimal TotalCollectCharges { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            // An empty currency code suppresses the whole line.
            if (string.IsNullOrEmpty(CurrencyCode))
            {
                return;
            }

            message.Append("CDC");
            message.Append("/");
            message.Append(CurrencyCode);
            // The rate follows the currency code directly, with up to six decimals and no trailing
            // zeros. EUR with 1.25 gives EUR1.25, and a rate of 2 gives EUR2.
            message.Append(RateOfExchange.ToString("0.######", CultureInfo.InvariantCulture));
            message.Append("/CC");
            message.Append(ChargesInDestinationCurrency.ToString("0.00", CultureInfo.InvariantCulture));
            message.Append("/CD");
            message.Append(ChargesAtDestination.ToString("0.00", CultureInfo.InvariantCulture));
            message.Append("/CT");
            message.Append(TotalCollectCharges.ToString("0.00", CultureInfo.InvariantCulture));
            message.Append(Environment.NewLine);
        }
    }
}
