// Turns the raw value of a worksheet cell into the types the worksheet translators set
// (written from its callers: no file of the first commit holds it).
using System;
using System.Globalization;

namespace CYRETIX.Common.SpreadsheetReader
{
    /// <summary>
    /// Turns the raw values of worksheet cells into strings, decimals, booleans and dates. Values
    /// that cannot be read throw InvalidOperationException naming the row and cell.
    /// </summary>
    public static class WorksheetConversionHelper
    {
        public static string SanitiseRawValue(object rawValue)
        {
            // Formattable values such as doubles are rendered with the invariant culture, so 1.5
            // becomes "1.5" whatever the machine's culture is. A null input stays null through the
            // trim.
            var value = rawValue is IFormattable formattable ? formattable.ToString(null, CultureInfo.InvariantCulture) : rawValue?.ToString();
            return value?.Trim();
        }

        public static decimal? ConvertToDecimal(object rawValue, int rowNumber, int cellNumber, int numberOfDecimalPlaces)
        {
            var value = SanitiseRawValue(rawValue);
            // Blank cells give null instead of zero, so callers can tell an empty cell from a 0.
            if (string.IsNullOrEmpty(value)) return null;
            decimal result;
            // NumberStyles.Any also accepts thousands separators, currency symbols, parentheses
            // and exponents, so "1,234.5" parses as 1234.5.
            if (!decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                throw Invalid(value, "decimal", rowNumber, cellNumber);
            // Midpoints round away from zero: 2.345 to two places gives 2.35, and -2.345 gives
            // -2.35.
            return Math.Round(result, numberOfDecimalPlaces, MidpointRounding.AwayFromZero);
        }

        public static bool ConvertToBoolean(object rawValue, int rowNumber, int cellNumber)
        {
            if (rawValue is bool) return (bool)rawValue;
            var value = SanitiseRawValue(rawValue);
            // An empty cell counts as false. Other text is matched case-insensitively against the
            // fixed tokens, and any unlisted word throws.
            if (string.IsNullOrEmpty(value)) return false;
            switch (value.ToUpperInvariant())
            {
                case "TRUE": case "Y": case "YES": case "1": return true;
                case "FALSE": case "N": case "NO": case "0": return false;
            }
            throw Invalid(value, "boolean", rowNumber, cellNumber);
        }

        public static DateTime ConvertToDateTime(object rawValue, int rowNumber, int cellNumber)
        {
            if (rawValue is DateTime) return (DateTime)rawValue;
            // A double is taken as an OLE Automation date serial, the form in which a spreadsheet
            // stores a date.
            if (rawValue is double) return DateTime.FromOADate((double)rawValue);
            var value = SanitiseRawValue(rawValue);
            DateTime result;
            double serial;
            // The current culture is tried before en-GB, so an ambiguous day/month string is read
            // the current culture's way first.
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(value, CultureInfo.GetCultureInfo("en-GB"), DateTimeStyles.None, out result))
                return result;
            // Text that is not a date but is a number is read as an OLE Automation serial. An
            // out-of-range serial makes FromOADate throw ArgumentException.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out serial))
                return DateTime.FromOADate(serial);
            throw Invalid(value, "date", rowNumber, cellNumber);
        }

        private static InvalidOperationException Invalid(string value, string type, int rowNumber, int cellNumber)
        {
            return new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                "The value '{0}' in row {1}, cell {2} is not a valid {3}", value, rowNumber, cellNumber, type));
        }
    }
}
