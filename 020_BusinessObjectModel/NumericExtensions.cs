using System;
using System.Globalization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Checks on the numeric values of declaration items.
    /// </summary>
    public static class NumericExtensions
    {
        public static bool IsNullOrZero(this decimal? value)
        {
            return !value.HasValue || value.Value == 0m;
        }

        public static bool IsNullOrZero(this double? value)
        {
            return !value.HasValue || value.Value == 0d;
        }

        /// <summary>
        /// The number of decimal places the value is written with (12.345 gives 3).
        /// </summary>
        public static int GetPrecision(this double value)
        {
            var text = value.ToString("R", CultureInfo.InvariantCulture);
            var point = text.IndexOf('.');
            return point < 0 ? 0 : text.Length - point - 1;
        }
    }
}
