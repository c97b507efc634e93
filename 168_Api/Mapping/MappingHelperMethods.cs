using System;
using System.Globalization;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.Mapping
{
    internal static class MappingHelperMethods
    {
        internal static double? TruncateDoubleToThreeDecimalPlaces(double doubleValue)
        {
            if (Math.Abs(doubleValue) <= 0.0)
            {
                return null;
            }

            var doubleStringValue = doubleValue.ToString(CultureInfo.InvariantCulture);
            var startIndexOfDecimal = doubleStringValue.IndexOf('.') + 1;

            if (startIndexOfDecimal <= 0)
            {
                return doubleValue;
            }

            if (doubleValue.GetPrecision() <= 3)
            {
                //API has something wrong with it's storage of Gross Mass which actually was never supported
                //At the moment it stores 68.00999999999999 instead of 68.01, so just do not modify the value when 
                //it has less than 3 decimal places as api should really have sent the accurate decimal place.
                return doubleValue;
            }

            return Convert.ToDouble(doubleStringValue.Substring(0, startIndexOfDecimal + 3), CultureInfo.InvariantCulture);
        }

        internal static string EscapeQuotes(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
