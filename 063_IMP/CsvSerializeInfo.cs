using System.Reflection;

namespace CYRETIX.Common
{
    /// <summary>
    /// Defines a class that contains information on how to serialize a type to a CSV file.
    /// </summary>
    public class CsvSerializeInfo : ICsvSerializeInfo
    {
        /// <summary>
        /// The name of the property as defined on the type being serialized.
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// The column header name as defined in the CSV.
        /// </summary>
        public string ColumnHeaderName { get; set; }

        /// <summary>
        /// The format string to use when appending values to the CSV result (must follow standard .NET formatting).
        /// </summary>
        public string FormatString { get; set; }

        /// <summary>
        /// Represents the PropertyInfo type for the type being serialized.
        /// </summary>
        internal PropertyInfo PropertyInfo { get; set; }

        public CsvSerializeInfo()
        {
        }

        public CsvSerializeInfo(string propertyName, string columnHeaderName)
            : this()
        {
            PropertyName = propertyName;
            ColumnHeaderName = columnHeaderName;
        }

        public CsvSerializeInfo(string propertyName, string columnHeaderName, string formatString)
            : this(propertyName, columnHeaderName)
        {
            FormatString = formatString;
        }
    }
}
