using System;
using System.Globalization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Conversions of the values a grid filter holds into the values an entity filter compares.
    /// </summary>
    internal static class FilterFunctions
    {
        /// <summary>
        /// The date a filter value stands for: a date as it is, text as the user's culture writes dates.
        /// </summary>
        public static object ParseDateTime(object filterValue)
        {
            if (filterValue == null || filterValue is DateTime)
            {
                return filterValue;
            }

            return DateTime.Parse(filterValue.ToString(), CultureInfo.CurrentCulture);
        }
    }
}
